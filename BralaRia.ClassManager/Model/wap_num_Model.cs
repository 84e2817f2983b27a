/*
 * Holds one numbered entry for a site: an id, a text content, price, typeid, rank, forty-nine
 * numeric slots n1 to n49, addtime and HangBiaoShi. The slots are separate fields and properties
 * rather than an array, so code that reads or writes them must name each one; there is no indexer
 * or loop-friendly member. Every property just stores and returns its field, so an unset slot
 * reads 0, exactly like a slot deliberately set to 0.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_num（彩票号码）的实体类。
	/// </summary>
	[Serializable]
	public class wap_num_Model
	{
        #region Model
        /// <summary>
        /// Because the class is [Serializable], runtime formatters write all these private fields
        /// by name; renaming any of them changes the stored shape.
        /// </summary>
        private long _id;
        private long _siteid;
        /// <summary>
        /// content is free text held beside the numeric slots; nothing here builds it from n1 to
        /// n49 or parses it back.
        /// </summary>
        private string _content;
        /// <summary>
        /// price is a whole-number long; a fractional value cannot be held here.
        /// </summary>
        private long _price;
        private long _typeid;
        private long _rank;
        /// <summary>
        /// n1 to n49 are forty-nine independent longs with no range or uniqueness check; two slots
        /// may hold the same value and any long is accepted.
        /// </summary>
        private long _n1;
        private long _n2;
        private long _n3;
        private long _n4;
        private long _n5;
        private long _n6;
        private long _n7;
        private long _n8;
        private long _n9;
        private long _n10;
        private long _n11;
        private long _n12;
        private long _n13;
        private long _n14;
        private long _n15;
        private long _n16;
        private long _n17;
        private long _n18;
        private long _n19;
        private long _n20;
        private long _n21;
        private long _n22;
        private long _n23;
        private long _n24;
        private long _n25;
        private long _n26;
        private long _n27;
        private long _n28;
        private long _n29;
        private long _n30;
        private long _n31;
        private long _n32;
        private long _n33;
        private long _n34;
        private long _n35;
        private long _n36;
        private long _n37;
        private long _n38;
        private long _n39;
        private long _n40;
        private long _n41;
        private long _n42;
        private long _n43;
        private long _n44;
        private long _n45;
        private long _n46;
        private long _n47;
        private long _n48;
        /// <summary>
        /// n49 is the last slot; adding slot 50 means adding both a field here and a matching
        /// property below, and any code that lists the slots by name must be updated too.
        /// </summary>
        private long _n49;
        /// <summary>
        /// addtime defaults to DateTime.MinValue when not set, since DateTime is a value type.
        /// </summary>
        private DateTime _addtime;
        private long _hangbiaoshi;
        /// <summary>
        /// The property names match the field names without the underscore, which keeps the mapping
        /// from slot number to member name predictable: slot k is property nk and field _nk.
        /// </summary>
        public long id { set { _id = value; } get { return _id; } }
        public long siteid { set { _siteid = value; } get { return _siteid; } }
        public string content { set { _content = value; } get { return _content; } }
        public long price { set { _price = value; } get { return _price; } }
        public long typeid { set { _typeid = value; } get { return _typeid; } }
        public long rank { set { _rank = value; } get { return _rank; } }
        /// <summary>
        /// Reading slot k therefore needs a switch or reflection over the name "n" + k; for k = 7
        /// that resolves to n7 and _n7.
        /// </summary>
        public long n1 { set { _n1 = value; } get { return _n1; } }
        public long n2 { set { _n2 = value; } get { return _n2; } }
        public long n3 { set { _n3 = value; } get { return _n3; } }
        public long n4 { set { _n4 = value; } get { return _n4; } }
        public long n5 { set { _n5 = value; } get { return _n5; } }
        public long n6 { set { _n6 = value; } get { return _n6; } }
        public long n7 { set { _n7 = value; } get { return _n7; } }
        public long n8 { set { _n8 = value; } get { return _n8; } }
        public long n9 { set { _n9 = value; } get { return _n9; } }
        public long n10 { set { _n10 = value; } get { return _n10; } }
        public long n11 { set { _n11 = value; } get { return _n11; } }
        public long n12 { set { _n12 = value; } get { return _n12; } }
        public long n13 { set { _n13 = value; } get { return _n13; } }
        public long n14 { set { _n14 = value; } get { return _n14; } }
        public long n15 { set { _n15 = value; } get { return _n15; } }
        public long n16 { set { _n16 = value; } get { return _n16; } }
        public long n17 { set { _n17 = value; } get { return _n17; } }
        public long n18 { set { _n18 = value; } get { return _n18; } }
        public long n19 { set { _n19 = value; } get { return _n19; } }
        public long n20 { set { _n20 = value; } get { return _n20; } }
        public long n21 { set { _n21 = value; } get { return _n21; } }
        public long n22 { set { _n22 = value; } get { return _n22; } }
        public long n23 { set { _n23 = value; } get { return _n23; } }
        public long n24 { set { _n24 = value; } get { return _n24; } }
        public long n25 { set { _n25 = value; } get { return _n25; } }
        public long n26 { set { _n26 = value; } get { return _n26; } }
        public long n27 { set { _n27 = value; } get { return _n27; } }
        public long n28 { set { _n28 = value; } get { return _n28; } }
        public long n29 { set { _n29 = value; } get { return _n29; } }
        public long n30 { set { _n30 = value; } get { return _n30; } }
        public long n31 { set { _n31 = value; } get { return _n31; } }
        public long n32 { set { _n32 = value; } get { return _n32; } }
        public long n33 { set { _n33 = value; } get { return _n33; } }
        public long n34 { set { _n34 = value; } get { return _n34; } }
        public long n35 { set { _n35 = value; } get { return _n35; } }
        public long n36 { set { _n36 = value; } get { return _n36; } }
        public long n37 { set { _n37 = value; } get { return _n37; } }
        public long n38 { set { _n38 = value; } get { return _n38; } }
        public long n39 { set { _n39 = value; } get { return _n39; } }
        public long n40 { set { _n40 = value; } get { return _n40; } }
        public long n41 { set { _n41 = value; } get { return _n41; } }
        public long n42 { set { _n42 = value; } get { return _n42; } }
        public long n43 { set { _n43 = value; } get { return _n43; } }
        public long n44 { set { _n44 = value; } get { return _n44; } }
        public long n45 { set { _n45 = value; } get { return _n45; } }
        public long n46 { set { _n46 = value; } get { return _n46; } }
        public long n47 { set { _n47 = value; } get { return _n47; } }
        public long n48 { set { _n48 = value; } get { return _n48; } }
        /// <summary>
        /// Setting n49 does not affect any other slot; each property touches only its own field.
        /// </summary>
        public long n49 { set { _n49 = value; } get { return _n49; } }
        public DateTime addtime { set { _addtime = value; } get { return _addtime; } }
        /// <summary>
        /// HangBiaoShi is stored like the other longs and is independent of id.
        /// </summary>
        public long HangBiaoShi { set { _hangbiaoshi = value; } get { return _hangbiaoshi; } }
        #endregion Model

    }
}
