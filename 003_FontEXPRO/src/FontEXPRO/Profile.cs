/*
 * Holds a named font profile: a description and an ordered list of font names that may repeat,
 * kept in memory and written to or read from a binary stream. Save writes the name, the
 * description, a font count and then each font name, and Load reads them back in that same order,
 * so the two must change together. Every font loaded passes through AddFont, which drops null or
 * empty names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace FontEXPRO
{
    /// <summary>
    /// we use this class to control font profiles...
    /// </summary>
    public class Profile
    {
        #region private member
        string                  _Name = string.Empty;
        string                  _Description = string.Empty;
        List<string>            _FontList = new List<string>();
        #endregion //private member

        #region public property
        public string Name
        {
            get { return _Name; }
        }

        //-----------------------------------------------
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Returns the live list itself, so callers that add to it directly bypass the null and
        /// empty check in AddFont.
        /// </summary>
        public List<string> FontList
        {
            get { return _FontList; }
        }

        //-----------------------------------------------
        public int FontCount
        {
            get
            {
                return _FontList.Count;
            }
        }

        /// <summary>
        /// Indexes the list directly, so an index below zero or at FontCount or above throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string Font(int index)
        {
            return _FontList[index];
        }

        #endregion

        #region Constructor
        public Profile(string name)
        {
            _Name = name;        
        }
        #endregion //Constructor

        ///<summary>
        /// rename this profile name
        ///</summary>
        ///<param name="newName"></param>
        internal void Rename(string newName)
        {
            _Name = newName;
        }
        
        /// <summary>
        /// Add a font into this profile
        /// </summary>
        /// <param name="font">font name</param>
        public bool AddFont(string font)
        {
            // Duplicates are accepted: adding "Arial" twice leaves two entries and a FontCount of
            // 2.
            if (string.IsNullOrEmpty(font))
            {
                return false;
            }                       
            _FontList.Add(font);

            return true;
        }

        public bool RemoveFont(string font)
        {
            // Returns false without changing anything when the name is absent.
            if (_FontList.Contains(font) == false)
            {
                return false;
            }

            // A font added twice is shown once, so every copy goes.
            _FontList.RemoveAll(f => f == font);

            return true;
        }

        /// <summary>
        /// load from disk
        /// </summary>
        /// <param name="br"></param>
        public void Load(BinaryReader br)
        {            
            // Fonts read here are appended to any already in the list, which Load never clears.
            Int32 count = 0;
            _Name           = br.ReadString();
            _Description    = br.ReadString();

            count = br.ReadInt32();
            for(Int32 loop = 0; loop < count; loop++)
            {
                string node = br.ReadString();
                // An empty name skipped by AddFont leaves the list shorter than the stored count.
                this.AddFont(node);
            }
        }

        /// <summary>
        /// save to disk
        /// </summary>
        /// <param name="bw"></param>
        public void Save(BinaryWriter bw)
        {
            bw.Write(_Name);
            bw.Write(_Description);

            //FONT            
            bw.Write(_FontList.Count);
            foreach (string fontName in _FontList)
            {
                bw.Write(fontName);
            }          
        }
    }
}
