/*
 * A serializable data holder that pairs a classid with one string, siterowremark2, through plain
 * get/set properties with no checks. Until set, classid reads as 0 and the string as null.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// class_wap2:实体类
    /// </summary>
	[Serializable]
    public class class_wap2_Model
    {
        public class_wap2_Model() { }
		#region Model
		private long _classid;
        private string _siterowremark2;
        public long classid 
        {
            set{ _classid = value;}
            get{return _classid;}
        }
        public string siterowremark2 
        {
            set{ _siterowremark2 = value;}
            get{return _siterowremark2;}
        }
        #endregion Model

    }
}
