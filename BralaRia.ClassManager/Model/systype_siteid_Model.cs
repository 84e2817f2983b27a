/*
 * A serializable record holding a site id, a systype string and a HangBiaoShi value. Each one sits
 * in a private field behind a plain get/set property with no validation. Until assigned, the long
 * values read as 0 and systype reads as null.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// systype_siteid:实体类
    /// </summary>
	[Serializable]
    public class systype_siteid_Model
    {
        public systype_siteid_Model() { }
		#region Model
		private long _siteid;
        private string _systype;
        private long _hangbiaoshi;
        public long siteid 
        {
            set{ _siteid = value;}
            get{return _siteid;}
        }
        public string systype 
        {
            set{ _systype = value;}
            get{return _systype;}
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
