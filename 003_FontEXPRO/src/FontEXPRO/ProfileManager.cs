using System;
using System.Collections.Generic;
using System.IO;
using Mideria.ProductActivation;

namespace FontEXPRO
{
    /// <summary>
    /// This class manages the profiles. Settings are saved in the FontEXPRO.profiles file in the user's documents folder.
    /// </summary>
    public class ProfileManager : Utility.Singleton<ProfileManager>
    {
        Dictionary<string, Profile> _ProfileList = new Dictionary<string, Profile>();

        public Dictionary<string, Profile> GetProfileList()
        {
            return _ProfileList;
        }

        /// <summary>
        /// Renames a profile.
        /// </summary>
        public bool RenameProfile(Profile profile, String newName)
        {
            if (string.IsNullOrEmpty(newName)) return false;
            // The list is keyed by name, so the key follows the name; a name in use is refused.
            if (_ProfileList.ContainsKey(newName)) return false;
            // The old key is removed before the rename so that the profile is re-added under its
            // new name; renaming to its current name is refused above.
            _ProfileList.Remove(profile.Name);
            profile.Rename(newName);
            _ProfileList.Add(newName, profile);
            Save();
            return true;
        }

        /// <summary>
        /// Adds the specified profile.
        /// </summary>
        public bool AddProfile(Profile p)
        {
            // Duplicate names are refused, so when loading, a later profile with an existing name
            // is silently dropped.
            if (_ProfileList.ContainsKey(p.Name)) return false;
            _ProfileList.Add(p.Name, p);
            return true;
        }

        /// <summary>
        /// Adds a new profile with the specified name.
        /// </summary>
        public Profile AddProfile(string name)
        {
            Profile pteNew = new Profile(name);
            // Saved only when added; null means the name is already taken.
            if (AddProfile(pteNew))
            {
                Save();
                return pteNew;
            }
            return null;
        }

        /// <summary>
        /// Removes a profile.
        /// </summary>
        public void RemoveProfile(Profile profile)
        {
            // A name not in the list is ignored, but the file is still rewritten.
            _ProfileList.Remove(profile.Name);
            Save();
        }

        /// <summary>
        /// Loads the profiles.
        /// </summary>
        public bool Load()
        {
            string fullFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "FontEXPRO.profiles");
            // False means no file yet; the list is left as it was.
            if (!File.Exists(fullFilename))
            {
                return false;
            }

            FileStream stream = new FileStream(fullFilename, FileMode.Open, FileAccess.Read, FileShare.None);
            BinaryReader reader = new BinaryReader(stream);

            // A read that throws on a truncated file still closes it, so later saves can open it.
            try
            {
                // The file format is an Int32 count followed by each profile in turn, the same
                // layout Save writes.
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    Profile pte = new Profile(string.Empty);
                    pte.Load(reader);
                    // Loaded profiles are added to whatever is already in the list; it is not
                    // cleared first.
                    AddProfile(pte);
                }
            }
            finally
            {
                reader.Close();
                stream.Close();
            }

            return true;
        }

        /// <summary>
        /// Saves the profiles to file.
        /// </summary>
        public bool Save()
        {
            string fullFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "FontEXPRO.profiles");

            // FileMode.Create truncates any existing file. Profiles are written in dictionary
            // enumeration order.
            FileStream stream = new FileStream(fullFilename, FileMode.Create, FileAccess.Write, FileShare.None);
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write(_ProfileList.Count);
            foreach (KeyValuePair<string, Profile> profile in _ProfileList)
            {
                profile.Value.Save(writer);
            }
            writer.Close();
            stream.Close();

            return true;
        }
    }
}
