/*
 * Holds one record in which every value except id is a string, so numeric-looking values such as
 * shop_price, num and contentLen, and markers such as class_top, are stored as text exactly as
 * assigned. Each value sits in a private field behind a plain get/set property with no validation,
 * trimming or conversion. Properties are declared in a different order from their fields, which
 * has no effect on the stored values.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// Runtime serialization under [Serializable] captures all 39 private fields by their field
    /// names, not by the property names below.
    /// </summary>
    [Serializable]
    public class Page_Layout_Model
    {
        /// <summary>
        /// _id is the only long and reads 0 until set; every string field reads null until set.
        /// </summary>
        private long _id;
        private string _title;
        /// <summary>
        /// _content, _title and the URL fields hold text unchanged, so any encoding or escaping for
        /// output has to happen in the caller.
        /// </summary>
        private string _content;
        private string _linkURL;
        private string _imageURL;
        /// <summary>
        /// _time is a string rather than a DateTime, so assigning it parses nothing and checks no
        /// format.
        /// </summary>
        private string _time;
        private string _function;
        /// <summary>
        /// _contentLen is also text; a caller wanting a number must parse it, and a null or
        /// non-numeric value reaches that caller unchanged.
        /// </summary>
        private string _contentLen;
        /// <summary>
        /// _shop_price and _shop_price2 are separate strings, and no relation between them is
        /// enforced.
        /// </summary>
        private string _shop_price;
        private string _shop_price2;
        private string _shop_saleCount;
        private string _shop_book_charge;
        private string _shop_book_hottel;
        private string _book_good;
        private string _book_top;
        private string _book_re;
        private string _book_click;
        private string _classname;
        private string _classname_url;
        /// <summary>
        /// _classid here is a string, unlike the long classid in other models of this namespace, so
        /// comparing the two needs a conversion.
        /// </summary>
        private string _classid;
        private string _num;
        private string _siteid;

        private string _bookrecommend;
        private string _bookscore;
        private string _downlink;
        /// <summary>
        /// The property attachementID uses the same spelling as this field, so a rename has to
        /// change both together.
        /// </summary>
        private string _attachementID;

        private string _bookext;
        private string _booksize;
        private string _booklable;
        private string _author;

        private string _makerid;
        /// <summary>
        /// _class_top, _class_down and _class_insert are strings, so callers compare whatever they
        /// hold as text.
        /// </summary>
        private string _class_top;
        private string _class_down;
        private string _class_insert;

        private string _state;

        private string _classadmin;

        private string _bookpub;

        private string _keywords;
        private string _descriptions;

        /// <summary>
        /// keywords and descriptions come first among the properties although their fields are
        /// declared last.
        /// </summary>
        public string keywords
        {
            get => _keywords;
            set => _keywords = value;
        }

        public string descriptions
        {
            get => _descriptions;
            set => _descriptions = value;
        }

        public string bookpub
        {
            get => _bookpub;
            set => _bookpub = value;
        }

        public string classadmin
        {
            get => _classadmin;
            set => _classadmin = value;
        }

        public string state
        {
            get => _state;
            set => _state = value;
        }

        public string class_top
        {
            get => _class_top;
            set => _class_top = value;
        }

        public string class_down
        {
            get => _class_down;
            set => _class_down = value;
        }

        public string class_insert
        {
            get => _class_insert;
            set => _class_insert = value;
        }

        public string author
        {
            get => _author;
            set => _author = value;
        }

        public string makerid
        {
            get => _makerid;
            set => _makerid = value;
        }

        public string booksize
        {
            get => _booksize;
            set => _booksize = value;
        }

        public string booklable
        {
            get => _booklable;
            set => _booklable = value;
        }

        public string bookext
        {
            get => _bookext;
            set => _bookext = value;
        }

        public string attachementID
        {
            get => _attachementID;
            set => _attachementID = value;
        }

        public string bookrecommend
        {
            get => _bookrecommend;
            set => _bookrecommend = value;
        }

        public string bookscore
        {
            get => _bookscore;
            set => _bookscore = value;
        }

        public string downlink
        {
            get => _downlink;
            set => _downlink = value;
        }

        public string siteid
        {
            get => _siteid;
            set => _siteid = value;
        }

        public string num
        {
            get => _num;
            set => _num = value;
        }

        public string contentLen
        {
            get => _contentLen;
            set => _contentLen = value;
        }

        public string classname_url
        {
            get => _classname_url;
            set => _classname_url = value;
        }

        public string classname
        {
            get => _classname;
            set => _classname = value;
        }

        public string classid
        {
            get => _classid;
            set => _classid = value;
        }

        public string book_re
        {
            get => _book_re;
            set => _book_re = value;
        }

        public string book_click
        {
            get => _book_click;
            set => _book_click = value;
        }

        public string shop_saleCount
        {
            get => _shop_saleCount;
            set => _shop_saleCount = value;
        }

        public string book_good
        {
            get => _book_good;
            set => _book_good = value;
        }

        public string book_top
        {
            get => _book_top;
            set => _book_top = value;
        }

        public string shop_book_hottel
        {
            get => _shop_book_hottel;
            set => _shop_book_hottel = value;
        }

        public string shop_book_charge
        {
            get => _shop_book_charge;
            set => _shop_book_charge = value;
        }

        public string shop_price
        {
            get => _shop_price;
            set => _shop_price = value;
        }

        public string shop_price2
        {
            get => _shop_price2;
            set => _shop_price2 = value;
        }

        public string function
        {
            get => _function;
            set => _function = value;
        }

        public string time
        {
            get => _time;
            set => _time = value;
        }

        public string imageURL
        {
            get => _imageURL;
            set => _imageURL = value;
        }

        public string linkURL
        {
            get => _linkURL;
            set => _linkURL = value;
        }

        public string content
        {
            get => _content;
            set => _content = value;
        }

        public string title
        {
            get => _title;
            set => _title = value;
        }

        /// <summary>
        /// id is the last property and the only one that is not a string.
        /// </summary>
        public long id
        {
            get => _id;
            set => _id = value;
        }
    }
}
