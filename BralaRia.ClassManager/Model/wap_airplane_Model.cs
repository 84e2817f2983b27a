/*
 * Holds one flight-style listing as private fields behind plain get/set properties: site and class
 * ids, a classname, carrier, number, plane and seat strings, a money amount, start and end cities
 * and times, flag-like istop, isgood and ischeck longs, remark, hits, addtime, MakerID, smalltype
 * and HangBiaoShi. No property checks or derives anything, so values come back exactly as set.
 * Strings start null, longs zero and the three dates DateTime.MinValue. Field-based serialization
 * records the private field spellings, which differ in case from several property names.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_airplane_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_airplane_Model
    {
        public wap_airplane_Model()
        { }
        #region Model

        /// <summary>
        /// classname is declared ahead of the other fields and lists get before set; either order
        /// inside a property behaves the same.
        /// </summary>
        private string _classname;

        public string classname
        {
            get { return _classname; }
            set { _classname = value; }
        }

        private long _id;
        private long _siteid;
        private long _classid;
        private string _planeltd;
        private string _smallimg;
        private string _planenum;
        private string _planetype;
        private string _seattype;
        /// <summary>
        /// money is a long, so it holds whole units only and cannot carry a fractional part.
        /// </summary>
        private long _money;
        private string _startcity;
        private string _endcity;
        /// <summary>
        /// startTime and endTime are stored independently. Nothing checks that endTime falls after
        /// startTime, and both read DateTime.MinValue until set.
        /// </summary>
        private DateTime _starttime;
        private DateTime _endtime;
        /// <summary>
        /// istop, isgood and ischeck are longs used as flag-like values; any number is accepted as
        /// given.
        /// </summary>
        private long _istop;
        private long _isgood;
        private string _remark;
        private long _hits;
        private DateTime _addtime;
        private long _ischeck;
        /// <summary>
        /// MakerID is backed by _makerid, and planeNum by _planenum; only casing differs, and
        /// field-based serialization records the field spelling.
        /// </summary>
        private long _makerid;
        private long _smalltype;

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
        
        public long classid
        { 
            set { _classid = value; }
            get { return _classid; }
        }
       
        /// <summary>
        /// planeltd keeps its field's all-lowercase spelling, unlike the camel-cased planeNum and
        /// planeType beside it; callers binding by name must match it exactly.
        /// </summary>
        public string planeltd
        { 
            set { _planeltd = value; }
            get { return _planeltd; }
        }
       
        public string smallimg
        { 
            set { _smallimg = value; }
            get { return _smallimg; }
        }
        
        public string planeNum
        { 
            set { _planenum = value; }
            get { return _planenum; }
        }
        
        public string planeType
        { 
            set { _planetype = value; }
            get { return _planetype; }
        }
        
        public string seatType
        { 
            set { _seattype = value; }
            get { return _seattype; }
        }
      
        public long money
        { 
            set { _money = value; }
            get { return _money; }
        }
        
        public string startCity
        { 
            set { _startcity = value; }
            get { return _startcity; }
        }
       
        public string endCity
        { 
            set { _endcity = value; }
            get { return _endcity; }
        }
        
        public DateTime startTime
        { 
            set { _starttime = value; }
            get { return _starttime; }
        }
       
        public DateTime endTime
        { 
            set { _endtime = value; }
            get { return _endtime; }
        }
       
        public long istop
        { 
            set { _istop = value; }
            get { return _istop; }
        }
        
        public long isgood
        { 
            set { _isgood = value; }
            get { return _isgood; }
        }
        
        public string remark
        { 
            set { _remark = value; }
            get { return _remark; }
        }
       
        public long hits
        { 
            set { _hits = value; }
            get { return _hits; }
        }
        
        public DateTime addtime
        { 
            set { _addtime = value; }
            get { return _addtime; }
        }
        
        public long ischeck
        { 
            set { _ischeck = value; }
            get { return _ischeck; }
        }
       
        public long MakerID
        { 
            set { _makerid = value; }
            get { return _makerid; }
        }
        
        public long smalltype
        { 
            set { _smalltype = value; }
            get { return _smalltype; }
        }
        
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
      
        #endregion Model

    }
}
