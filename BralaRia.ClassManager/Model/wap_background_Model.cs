/*
 * Holds a background entry's id, site id, name, image string, needmoney price, addtime, makeid,
 * types, issystem and HangBiaoShi behind plain get/set properties with no logic. Each value comes
 * back exactly as set. Unset strings read null, longs zero and addtime DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_background_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_background_Model
    {
        public wap_background_Model()
        { }
        #region Model

        private long _id;
        private long _siteid;
        private string _bgname;
        private string _bgimage;
        /// <summary>
        /// needmoney is a long here, while class_Model keeps needMoney as a string, so code moving
        /// the value between the two must convert it.
        /// </summary>
        private long _needmoney;
        private DateTime _addtime;
        private long _makeid;
        /// <summary>
        /// types and issystem are plain longs with no range check, so any value set is returned
        /// unchanged.
        /// </summary>
        private long _types;
        private long _issystem;

        private long _hangbiaoshi;

        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public long siteid
        { 
            set { _siteid = value; }
            get { return _siteid; }
        }
       
        public string bgname
        { 
            set { _bgname = value; }
            get { return _bgname; }
        }
        
        public string bgimage
        { 
            set { _bgimage = value; }
            get { return _bgimage; }
        }
        
        public long needmoney
        { 
            set { _needmoney = value; }
            get { return _needmoney; }
        }
       
        public DateTime addtime
        { 
            set { _addtime = value; }
            get { return _addtime; }
        }
       
        public long makeid
        { 
            set { _makeid = value; }
            get { return _makeid; }
        }
        
        public long types
        { 
            set { _types = value; }
            get { return _types; }
        }
        
        public long issystem
        { 
            set { _issystem = value; }
            get { return _issystem; }
        }
       
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
       
        #endregion Model

    }
}
