/*
 * Holds one order record in which identifiers, quantities and money are long, the two times are
 * DateTime and the rest are strings, all behind plain get/set properties with no checks. Nothing
 * here computes md5info from the other values or verifies it against them; it is stored as given.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class chinaBank_order_Model
    {
        private long _id;
        private string _order_id;
        private long _siteid;
        private long _sitedates;
        private long _sitespace;
        /// <summary>
        /// _money is a long, so it holds whole numbers only; a fractional amount must be scaled by
        /// the caller before it is stored.
        /// </summary>
        private long _money;
        /// <summary>
        /// _add_time and _valid_time both default to DateTime.MinValue, so comparing with that
        /// value shows whether a time was never set.
        /// </summary>
        private DateTime _add_time;
        private long _oper_userid;
        private long _valid;
        private DateTime _valid_time;
        private string _valid_info;
        private string _v_pmode;
        private string _md5info;
        /// <summary>
        /// The properties bankType and HangBiaoShi are cased differently from their fields
        /// _banktype and _hangbiaoshi.
        /// </summary>
        private long _banktype;
        private long _hangbiaoshi;

        public long id
        {
            get => _id;
            set => _id = value;
        }

        public string order_id
        {
            get => _order_id;
            set => _order_id = value;
        }

        public long siteid
        {
            get => _siteid;
            set => _siteid = value;
        }

        public long sitedates
        {
            get => _sitedates;
            set => _sitedates = value;
        }

        public long sitespace
        {
            get => _sitespace;
            set => _sitespace = value;
        }

        public long money
        {
            get => _money;
            set => _money = value;
        }

        public DateTime add_time
        {
            get => _add_time;
            set => _add_time = value;
        }

        public long oper_userid
        {
            get => _oper_userid;
            set => _oper_userid = value;
        }

        public long valid
        {
            get => _valid;
            set => _valid = value;
        }

        public DateTime valid_time
        {
            get => _valid_time;
            set => _valid_time = value;
        }

        public string valid_info
        {
            get => _valid_info;
            set => _valid_info = value;
        }

        public string v_pmode
        {
            get => _v_pmode;
            set => _v_pmode = value;
        }

        public string md5info
        {
            get => _md5info;
            set => _md5info = value;
        }

        public long bankType
        {
            get => _banktype;
            set => _banktype = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
