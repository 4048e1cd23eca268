/*
 * Holds the look and placement of a single-line text box as a serializable settings object. Each
 * property is a plain get/set over a private field that starts with a default, and setters accept
 * any value without checks. ToStringJoin turns the current values into one text line of name:value
 * pairs. A new instance built with the parameterless constructor reads as a 9-point, non-bold
 * Arial box in black on light gray, 100 by 20 at offset 10,10.
 */
using System;

namespace E.Model.common
{
    /// <summary>
    /// 单行文本框格式
    /// </summary>
    [Serializable]
    public class m_textboxStyle
    {
        /// <summary>
        /// Starts at 0. This is the only field that ToStringJoin leaves out of its output.
        /// </summary>
        private int _id = 0;
        //默认字体大小9f
        private float _fontSize = 9;
        //默认Arial字体
        private string _fontName = "Arial";
        /// <summary>
        /// Bold is off by default. ToStringJoin writes this value as "True" or "False".
        /// </summary>
        private bool _fontBold = false;
        //默认是黑色
        private string _foreColor = "#000000";
        //默认是浅灰色
        private string _backColor = "#D3D3D3";
        //默认的左边距的是10
        private int _left = 10;
        //默认上边距的10
        private int _top = 10;
        //默认宽度是100
        private int _width = 100;
        //默认的高度是20
        private int _height = 20;
        //文字排列方式 Left：靠左 Right：靠右 Center：居中
        private string _textAlign = "left";
        //允许输入的最大字符数，
        private int _maxLength = 30;
        //文本框内文字的间距
        private int _letterSpacing = 5;
        //自动换行
        private bool _wordWrap = true;

        /// <summary>
        /// Sets no values itself, so every field keeps its declared default until a property is
        /// assigned.
        /// </summary>
        public m_textboxStyle()
        {

        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public float fontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public string fontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        public bool fontBold
        {
            get { return _fontBold; }
            set { _fontBold = value; }
        }

        public string foreColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        public string backColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        public int left
        {
            get { return _left; }
            set { _left = value; }
        }

        public int top
        {
            get { return _top; }
            set { _top = value; }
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

        public string textAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; }
        }

        public int maxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        public int letterSpacing
        {
            get { return _letterSpacing; }
            set { _letterSpacing = value; }
        }

        public bool wordWrap
        {
            get { return _wordWrap; }
            set { _wordWrap = value; }
        }

        /// <summary>
        /// Writes thirteen name:value pairs in a fixed order, each followed by a semicolon except
        /// the last. For an untouched instance the result starts
        /// "fontBold:False;fontName:Arial;fontSize:9;foreColor:#000000;" and ends
        /// "letterSpacing:5;wordWrap:True".
        /// </summary>
        public string ToStringJoin()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("fontBold:" + fontBold.ToString() + ";");
            str.Append("fontName:" + fontName.ToString() + ";");
            str.Append("fontSize:" + fontSize.ToString() + ";");
            str.Append("foreColor:" + foreColor + ";");
            str.Append("backColor:" + backColor + ";");
            str.Append("left:" + left.ToString() + ";");
            str.Append("top:" + top.ToString() + ";");
            str.Append("width:" + width.ToString() + ";");
            str.Append("height:" + height.ToString() + ";");
            str.Append("textAlign:" + textAlign.ToString() + ";");
            str.Append("maxLength:" + maxLength.ToString() + ";");
            str.Append("letterSpacing:" + letterSpacing.ToString() + ";");
            // wordWrap comes last and takes no trailing semicolon, so splitting the result on ';'
            // gives exactly thirteen items.
            str.Append("wordWrap:" + wordWrap.ToString());
            return str.ToString();
        }
    }
}
