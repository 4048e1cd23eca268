/*
 * Holds one print template's settings, such as its owner, type, page size and offsets, background
 * picture, icon and line spacing, as plain properties over private fields. The class is marked
 * [Serializable], so its private fields are serialized by name; renaming a field changes that
 * serialized form.
 */
using System;

namespace E.Model
{
    /// <summary>
    /// 打印模板对象
    /// </summary>
    [Serializable]
    public class m_billPrint_template_head
    {
        /// <summary>
        /// Numeric fields start at 0 and string fields at the empty string. A new instance
        /// therefore returns null from a string property only if a caller assigns null.
        /// </summary>
        private int _id = 0;
        private int _userId = 0;
        private string _userName = "";
        private string _templateType = "";
        private int _isDefault = 0;
        private string _expressTempleteName = "";
        private string _expressCompany = "";
        private int _width = 0;
        private int _height = 0;
        private int _fixLeft = 0;
        private int _fixTop = 0;
        private string _backPic = "";
        private string _backPicServer = "";
        private int _isSystem = 0;
        private int _fromSysTemplateId = 0;
        private int _orderBy = 0;
        private string _templateIco = "";
        /// <summary>
        /// _ordernumber and _spaceQty have no initializer and take the int default of 0, the same
        /// start value as the other numeric fields.
        /// </summary>
        private int _ordernumber;

        private int _spaceQty;

        #region ===============属性===============
        /// <summary>
        /// Each property reads and writes its backing field with no validation, so any int,
        /// including a negative one, and any string, including null, is stored exactly as given.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }


        public string templateType
        {
            get { return _templateType; }
            set { _templateType = value; }
        }

        public int isDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        public string expressTempleteName
        {
            get { return _expressTempleteName; }
            set { _expressTempleteName = value; }
        }

        public string expressCompany
        {
            get { return _expressCompany; }
            set { _expressCompany = value; }
        }

        public int width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int height
        {
            get { return _height; }
            set { _height = value; }
        }

        public int fixLeft
        {
            get { return _fixLeft; }
            set { _fixLeft = value; }
        }

        public int fixTop
        {
            get { return _fixTop; }
            set { _fixTop = value; }
        }

        public string backPic
        {
            get { return _backPic; }
            set { _backPic = value; }
        }

        public string backPicServer
        {
            get { return _backPicServer; }
            set { _backPicServer = value; }
        }

        public int isSystem
        {
            get { return _isSystem; }
            set { _isSystem = value; }
        }

        /// <summary>
        /// Like the other int fields, this starts at 0 when unset, and nothing in the class tells
        /// that apart from a real 0.
        /// </summary>
        public int fromSysTemplateId
        {
            get { return _fromSysTemplateId; }
            set { _fromSysTemplateId = value; }
        }
        public int orderBy
        {
            get { return _orderBy; }
            set { _orderBy = value; }
        }

        public string templateIco
        {
            get { return _templateIco; }
            set { _templateIco = value; }
        }

        public int ordernumber
        {
            get { return _ordernumber; }
            set { _ordernumber = value; }
        }
        /// <summary>
        /// 行距
        /// </summary>
        public int spaceQty
        {
            get { return _spaceQty; }
            set { _spaceQty = value; }
        }
        #endregion
    }
}
