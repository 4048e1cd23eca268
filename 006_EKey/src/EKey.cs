/*
 * Builds a machine fingerprint from WMI values (disk model, processor id, MAC address) and turns
 * it into a registration code. The code is made by TripleDES-encrypting the fingerprint under an
 * MD5-derived key, then Base64-encoding and lowercasing it. CheckReg recomputes the code from a
 * fingerprint and compares it with the one supplied.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Management;

namespace EKey
{
    public class EKey
    {
        private EKey()
        { 
        }
 
        public static string GetPCInfo()
        {
            try {            
                string diskinfo = KeyFunction.GetPCInfo("Win32_DiskDrive", "Model");
                string cpuinfo = KeyFunction.GetPCInfo("win32_processor", "processorid");
                string macinfo = KeyFunction.GetPCInfo("Win32_NetworkAdapterConfiguration", "MacAddress");
                string tmp = "NOMAC2013";
                // A null property value on the first adapter instance is replaced by a fixed
                // marker. Colons are stripped from the MAC, so "00:1A:2B" contributes "001A2B".
                macinfo = (macinfo == null) ? tmp : (macinfo.Replace(":",""));
                return diskinfo + cpuinfo + macinfo;
            }
            catch (Exception) {
                return "Error";
            }
        }
        //生成注册码                                
        public static string GetRegNo(string str_PCSN)
        { 
                return KeyFunction.Encrypt("%REG_KEY_PLACEHOLDER%", str_PCSN);
        }

        //判断注册码是否合法                                
        public static bool CheckReg(string str_PCSN, string str_regNo)
        {
            // The comparison is exact and case-sensitive. Encrypt lowercases its output, so the
            // supplied code must be lowercase too.
            if (GetRegNo(str_PCSN) == str_regNo)
                return true;
            else
                return false;
        }
    } 
    
    class KeyFunction
    {
        //使用 TripleDES 加密 
        public static string Encrypt(string str_key, string str_content)
        {
            try
            {
                TripleDESCryptoServiceProvider tDESProvider = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();

                // MD5 gives 16 bytes, which TripleDES takes as a 128-bit key.
                tDESProvider.Key = md5Provider.ComputeHash(Encoding.ASCII.GetBytes(str_key));
                tDESProvider.Mode = CipherMode.ECB;

                string encResult = "";
                // Trimming and lowercasing mean fingerprints that differ only in case or
                // surrounding spaces produce the same code.
                byte[] bytes = Encoding.UTF8.GetBytes(str_content.Trim().ToLower());

                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                CryptoStream cryptStream = new CryptoStream(memStream, tDESProvider.CreateEncryptor(), CryptoStreamMode.Write);

                cryptStream.Write(bytes, 0, bytes.Length);
                // This writes the padded final block. Without it the stream would lack the last
                // bytes.
                cryptStream.FlushFinalBlock();
                encResult = Convert.ToBase64String(memStream.ToArray());

                return encResult.Trim().ToLower();
            }
            catch (Exception ex)
            {
                // On failure the exception message is returned in place of a code.
                return ex.Message;
            }
        }

        //使用 WMI 标准获取机器信息
        public static string GetPCInfo(String key, String name)
        {
            try {
                ManagementClass mC = new ManagementClass(key);
                ManagementObjectCollection nMoc = mC.GetInstances();
                // Only the first enumerated instance counts. "" is returned when there are none.
                foreach (ManagementObject nObject in nMoc) {
                    return (string)nObject.Properties[name].Value;
                }
                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }      
}
