/*
 * Holds an image string, a name, a url, a rank and a HangBiaoShi number behind plain get/set
 * properties with no logic. A new instance starts with null strings and zero numbers.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class BackGround_menu_small_list_Model
    {
        private string _img;

        public string img
        { 
            set { _img = value; }
            get { return _img; }
        }

        private string _name;

        /// <summary>
        /// url sits before its backing field _url; C# resolves class members regardless of
        /// declaration order, so this layout changes nothing.
        /// </summary>
        public string url
        {
            set { _url = value; }
            get { return _url; }
        }
        private string _url;

        public string name
        {
            set { _name = value; }
            get { return _name; }
        }

        private long _rank;

        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }

        private long _hangbiaoshi;

        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }

    }  
}
