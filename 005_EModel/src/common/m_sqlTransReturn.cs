/*
 * Carries two lists of untyped results: main values and extended values.
 */
using System.Collections.Generic;
using System.Collections;

namespace E.Model.common
{
   public class m_sqlTransReturn
   {
	   /// <summary>
	   /// 主表值
	   /// </summary>
       public IList<object> MainList;
	   /// <summary>
	   /// 拓展值
	   /// </summary> 
       public IList<object> ExtendList;

       /// <summary>
       /// Both lists start empty rather than null, so callers can add to them at once.
       /// </summary>
       public m_sqlTransReturn()
       {
           this.MainList = new List<object>();
           this.ExtendList = new List<object>();
       }
   }
}
