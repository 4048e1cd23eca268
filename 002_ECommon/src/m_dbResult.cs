using System;


namespace E.Common
{
    /// <summary>
    /// 返回结果集，作用：対象方法的返回結果。
    /// </summary>
    [Serializable]
    public class m_dbResult
    {
        /// <summary>
        /// Under [Serializable] these private fields are the serialized state, so their names and
        /// types must match on both sides of an exchange. A default-built result reports failure.
        /// </summary>
        private bool isSuccess;
        /// <summary>
        /// Anything stored here must itself be serializable, or serializing the whole result fails.
        /// Readers must cast it back to its real type.
        /// </summary>
        private object resultValue;
        private object resultValue2;
        private bool isSessionTimeOut;
        private int rowCount;

        /// <summary>
        /// 構造函数
        /// </summary>
        public m_dbResult() { }

        /// <summary>
        /// 構造函数
        /// </summary>
        public m_dbResult(bool isSuccess, object resultValue)
        {
            // Fields not set here keep their defaults: ResultValue2 is null and IsSessionTimeOut
            // is false.
            this.isSuccess = isSuccess;
            this.resultValue = resultValue;
        }

        /// <summary>
        /// 構造函数
        /// </summary>
        public m_dbResult(bool isSuccess, object resultValue, object resultValue2)
        {
            this.isSuccess = isSuccess;
            this.resultValue = resultValue;
            this.resultValue2 = resultValue2;
        }

        /// <summary>
        /// 構造函数
        /// </summary>
        public m_dbResult(bool isSuccess, object resultValue, object resultValue2, bool isSessionTimeOut)
        {
            this.isSuccess = isSuccess;
            this.resultValue = resultValue;
            this.resultValue2 = resultValue2;
            this.isSessionTimeOut = isSessionTimeOut;
        }


        /// <summary>
        /// 処理成功の場合TRUE、否はFALSE
        /// </summary>
        public bool IsSuccess
        {
            get { return isSuccess; }
            set { isSuccess = value; }
        }

        /// <summary>
        /// 符号化で返却する場合：JSON、XML等。
        /// DataSet、DataTable、T_Modelのオブジェクト。
        /// </summary>
        public object ResultValue
        {
            get { return resultValue; }
            set { resultValue = value; }
        }

        /// <summary>
        /// 符号化で返却する場合：JSON、XML等。
        /// 追加で返却したい結果。
        /// DataSet、DataTable、T_Modelのオブジェクト。
        /// </summary>
        public object ResultValue2
        {
            get { return resultValue2; }
            set { resultValue2 = value; }
        }



        /// <summary>
        /// The number of rows the whole result has, where ResultValue holds one page of them.
        /// </summary>
        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        /// <summary>
        /// セッションがタイムアウトしたかどうか。
        /// </summary>
        public bool IsSessionTimeOut
        {
            // This is set apart from IsSuccess, and nothing here keeps the two flags consistent.
            get { return isSessionTimeOut; }
            set { isSessionTimeOut = value; }
        }

    }
}
