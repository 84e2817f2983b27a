/*
 * Holds one profile record: userid and siteid as longs, 32 string values, and two more longs, ding
 * and HangBiaoShi, each behind a plain get/set property. Every descriptive value, including age,
 * birthday, CM, KG and monthpay, is text, so nothing here parses, validates or converts it.
 * Callers that need numbers or dates must convert the strings themselves and handle null or text
 * that does not parse.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class user_Info_Model
    {
        /// <summary>
        /// userid and siteid are stored as two separate longs; this class only holds them and
        /// applies no key logic.
        /// </summary>
        private long _userid;
        private long _siteid;
        private string _purpost;
        private string _name;
        private string _sex;
        /// <summary>
        /// _age is a string, so "25" and "twenty-five" are both accepted; a caller that needs a
        /// number must parse it and handle failure.
        /// </summary>
        private string _age;
        private string _cm;
        /// <summary>
        /// The properties CM and KG return _cm and _kg as strings, unchanged.
        /// </summary>
        private string _kg;
        private string _city;
        /// <summary>
        /// _birthday is a string rather than a DateTime, so no date format is enforced.
        /// </summary>
        private string _birthday;
        private string _nation;
        private string _star;
        private string _blood;
        private string _education;
        private string _profession;
        private string _monthpay;
        private string _religion;
        private string _love;
        private string _nature;
        private string _looks;
        private string _marriage;
        /// <summary>
        /// QQ and Email are upper-case property names over the lower-case fields _qq and _email,
        /// and neither is format-checked.
        /// </summary>
        private string _qq;
        private string _email;
        private string _speciality;
        private string _condition;
        private string _aphorism;
        private string _loveclothes;
        private string _lovestar;
        private string _loveanimal;
        private string _lovefood;
        private string _lovecolor;
        private string _lovemusic;
        private string _other;
        private string _bgimage;
        /// <summary>
        /// _ding is a long with no bounds and no increment logic here; any counting is done by
        /// callers.
        /// </summary>
        private long _ding;
        private long _hangbiaoshi;

        public long userid
        {
            get => _userid;
            set => _userid = value;
        }

        public long siteid
        {
            get => _siteid;
            set => _siteid = value;
        }

        public string purpost
        {
            get => _purpost;
            set => _purpost = value;
        }

        public string name
        {
            get => _name;
            set => _name = value;
        }

        public string sex
        {
            get => _sex;
            set => _sex = value;
        }

        public string age
        {
            get => _age;
            set => _age = value;
        }

        public string CM
        {
            get => _cm;
            set => _cm = value;
        }

        public string KG
        {
            get => _kg;
            set => _kg = value;
        }

        public string city
        {
            get => _city;
            set => _city = value;
        }

        public string birthday
        {
            get => _birthday;
            set => _birthday = value;
        }

        public string nation
        {
            get => _nation;
            set => _nation = value;
        }

        public string star
        {
            get => _star;
            set => _star = value;
        }

        public string blood
        {
            get => _blood;
            set => _blood = value;
        }

        public string education
        {
            get => _education;
            set => _education = value;
        }

        public string profession
        {
            get => _profession;
            set => _profession = value;
        }

        public string monthpay
        {
            get => _monthpay;
            set => _monthpay = value;
        }

        public string religion
        {
            get => _religion;
            set => _religion = value;
        }

        public string love
        {
            get => _love;
            set => _love = value;
        }

        public string nature
        {
            get => _nature;
            set => _nature = value;
        }

        public string looks
        {
            get => _looks;
            set => _looks = value;
        }

        public string marriage
        {
            get => _marriage;
            set => _marriage = value;
        }

        public string QQ
        {
            get => _qq;
            set => _qq = value;
        }

        public string Email
        {
            get => _email;
            set => _email = value;
        }

        public string speciality
        {
            get => _speciality;
            set => _speciality = value;
        }

        public string condition
        {
            get => _condition;
            set => _condition = value;
        }

        public string aphorism
        {
            get => _aphorism;
            set => _aphorism = value;
        }

        /// <summary>
        /// The love* properties from loveClothes to loveMusic capitalise their second word, while
        /// their fields are all lower case.
        /// </summary>
        public string loveClothes
        {
            get => _loveclothes;
            set => _loveclothes = value;
        }

        /// <summary>
        /// 明星
        /// </summary>
        public string loveStar
        {
            get => _lovestar;
            set => _lovestar = value;
        }

        public string loveAnimal
        {
            get => _loveanimal;
            set => _loveanimal = value;
        }

        public string loveFood
        {
            get => _lovefood;
            set => _lovefood = value;
        }

        public string loveColor
        {
            get => _lovecolor;
            set => _lovecolor = value;
        }

        public string loveMusic
        {
            get => _lovemusic;
            set => _lovemusic = value;
        }

        public string other
        {
            get => _other;
            set => _other = value;
        }

        /// <summary>
        /// bgimage only stores text; assigning it checks no file or URL.
        /// </summary>
        public string bgimage
        {
            get => _bgimage;
            set => _bgimage = value;
        }

        public long ding
        {
            get => _ding;
            set => _ding = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
