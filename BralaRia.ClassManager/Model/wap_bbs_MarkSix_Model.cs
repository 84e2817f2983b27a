/*
 * Holds one record keyed by id and siteid: a years string, a long period, seven string values
 * ball1 to ball6 and ballTeMa, an OpenTime, a long state and HangBiaoShi, each behind a plain
 * get/set property. Nothing here stops two ball values from being equal, null or empty; they are
 * stored as given.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class wap_bbs_MarkSix_Model
    {
        private long _id;
        private long _siteid;
        /// <summary>
        /// _years is text while _period is a long, so sorting by both needs callers to convert
        /// years first.
        /// </summary>
        private string _years;
        private long _period;
        private string _ball1;
        private string _ball2;
        private string _ball3;
        private string _ball4;
        private string _ball5;
        private string _ball6;
        private string _balltema;
        /// <summary>
        /// _opentime defaults to DateTime.MinValue, and the properties OpenTime and ballTeMa are
        /// cased differently from their fields.
        /// </summary>
        private DateTime _opentime;
        private long _state;
        private long _hangbiaoshi;

        public long id
        {
            get => _id;
            set => _id = value;
        }

        public long siteid
        {
            get => _siteid;
            set => _siteid = value;
        }

        public string years
        {
            get => _years;
            set => _years = value;
        }

        public long period
        {
            get => _period;
            set => _period = value;
        }

        public string ball1
        {
            get => _ball1;
            set => _ball1 = value;
        }

        public string ball2
        {
            get => _ball2;
            set => _ball2 = value;
        }

        public string ball3
        {
            get => _ball3;
            set => _ball3 = value;
        }

        public string ball4
        {
            get => _ball4;
            set => _ball4 = value;
        }

        public string ball5
        {
            get => _ball5;
            set => _ball5 = value;
        }

        public string ball6
        {
            get => _ball6;
            set => _ball6 = value;
        }

        public string ballTeMa
        {
            get => _balltema;
            set => _balltema = value;
        }

        public DateTime OpenTime
        {
            get => _opentime;
            set => _opentime = value;
        }

        public long state
        {
            get => _state;
            set => _state = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
