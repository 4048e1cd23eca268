/*
 * Packages one condition entry: a key, its value, a match type and the WinForms control it came
 * from. The constructors trim key and type, but the property setters store values untrimmed.
 */
using System;
using System.Windows.Forms;

namespace E.Model.common
{   
    /// <summary>
    /// 这个快捷接口是用来替换原来的条件带出来的 多条数据交互用的
    /// </summary>
  public  class m_conditionByForm
    {
      private  Control _controlObj;
      private string _key;
      private object _value;
      /// <summary>
      /// Defaults to m_condition.EnumType.Like unless a constructor or the type setter replaces it.
      /// </summary>
      private string _type = m_condition.EnumType.Like;
      /// <summary>
      /// 实例化的时候只给顶键其他的不加入条件里面
      /// </summary>
      public m_conditionByForm(string type)
      {
          // Only type is set here, so key, value and ControlObj stay null. A null type makes Trim
          // throw.
          this.type = type.Trim();
      }

      public m_conditionByForm(string key,object value,Control ctl)
      {
          this.key = key.Trim();
          this.value = value;
          ControlObj = ctl;
      }
      public m_conditionByForm(string key,object value,Control ctl,string type)
      {
          this.key = key.Trim();
          this.value = value;
          this.type = type.Trim(); //去掉前后空格
          ControlObj = ctl;
      }
      public string key
      {
          get { return _key; }
          set { _key = value; }
      }
      public object value
      {
          get { return _value; }
          set { _value = value; }
      }
      public string type
      {
          get { return _type; }
          set { _type = value; }
      }
      public Control ControlObj
      {
          get { return _controlObj; }
          set { _controlObj = value; }
      }
    }
}
