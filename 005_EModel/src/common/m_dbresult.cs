/*
 * Carries the outcome of a database call as a mutable object holding a success flag, an untyped
 * result value and a session-timeout flag, set by constructor or property.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace E.Model.common
{
    public class m_dbresult
    {
        //--------------------------------------------------------------------
        private bool isSuccess; //처리결과
        /// <summary>
        /// Callers must cast this to the type they expect; it stays null after the parameterless
        /// constructor.
        /// </summary>
        private Object resultValue;//반환값(int, string, DataTable)
        private bool isSessionTimeOut = false;//timeout
       

        //--------------------------------------------------------------------
        public m_dbresult() { ; }
        /// <summary>
        /// The timeout flag keeps its false default here, so only the three-argument constructor or
        /// the setter marks a timeout.
        /// </summary>
        public m_dbresult(bool isSuccess, Object resultValue) 
        {
            this.isSuccess = isSuccess;
            this.resultValue = resultValue;
        }
        //로그인을 위해 하나 더 생성 session check
        public m_dbresult(bool isSuccess, Object resultValue, Boolean isSessionTimeOut )
        {
            this.isSuccess = isSuccess;
            this.resultValue = resultValue;
            this.isSessionTimeOut = isSessionTimeOut;
        }

        //--------------------------------------------------------------------
        public bool IsSuccess
        {
            get { return isSuccess; }
            set { isSuccess = value; }
        }
        /// <summary>
        /// The setter stores any object, including null, without a type check.
        /// </summary>
        public Object ResultValue
        {
            get { return resultValue; }
            set 
            {
                resultValue = value;
            }
        }

        //--------------------------------------------------------------------
        public bool IsSessionTimeOut
        {
            get { return isSessionTimeOut; }
            set { isSessionTimeOut = value; }
        }
    }
}
