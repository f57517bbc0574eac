using System;

namespace IWatermarkPro {

    /// <summary>
    /// Holds per-watermark metadata values as plain bool and string properties, and can be copied
    /// through ICloneable.
    /// </summary>
    public class WatermarkMetadataInformation : ICloneable {

        private bool _isIPTCEnabled;
        private bool _isEnabled;
        private string _id;
        private string _date;
        private string _name;
        private bool _isReadOnly;
        private bool _isShared;
        private string _software;
        private string _softwareOs;
        private string _version;

        public object Clone() {
            // MemberwiseClone gives a shallow copy; since every field is a bool or an immutable
            // string, changing a property on the copy does not affect the original.
            return MemberwiseClone();
        }

        /// <summary>
        /// A new instance starts enabled, not read-only and not shared, with a fresh identifier and
        /// an empty Name and iwkFileFullyQualifiedName; Version is not set here and stays null.
        /// </summary>
        public WatermarkMetadataInformation() {
            IPTCEnabled = false;
            Enabled = true;
            // The "D" format yields 32 hex digits in 8-4-4-4-12 hyphenated groups, 36 characters
            // in all, and ToUpper turns its letters to upper case.
            globalID = Guid.NewGuid().ToString("D").ToUpper();
            DATE = DateTime.Now.ToString("yyyy-MM-dd") + "T" + DateTime.Now.ToString("HH:mm:ss") + "Z";
            ReadOnly = false;
            Shared = false;
            Software = globalDefines.Software;
            SoftwareOS = globalDefines.SoftwareOS;
            Name = string.Empty;
            iwkFileFullyQualifiedName = string.Empty;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so all defaults are in place before Name is
        /// replaced by the given value.
        /// </summary>
        public WatermarkMetadataInformation(string watermarkName) : this () {
            Name = watermarkName;
        }

        public bool IPTCEnabled {
            get { return _isIPTCEnabled; }
            set { _isIPTCEnabled = value; }
        }

        public bool Enabled {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        public string globalID {
            get { return _id; }
            set { _id = value; }
        }

        public string DATE {
            get { return _date; }
            set { _date = value; }
        }

        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        public bool ReadOnly {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        public bool Shared {
            get { return _isShared; }
            set { _isShared = value; }
        }

        public string Software {
            get { return _software; }
            set { _software = globalDefines.Software; }
        }

        public string SoftwareOS {
            get { return _softwareOs; }
            set {
                Microsoft.VisualBasic.Devices.ComputerInfo ci = new Microsoft.VisualBasic.Devices.ComputerInfo();
                _softwareOs = ci.OSFullName;
            }
        }

        public string Version {
            get { return _version; }
            set { _version = value; }
        }

        public string iwkFileFullyQualifiedName {
            get; set;
        }

        /// <summary>
        /// Matching on attrib is exact and case-sensitive, so "name" does not match "Name"; a known
        /// name returns true, and an unknown one returns false without changing anything.
        /// </summary>
        public bool SetAttribute(string attrib, string value) {
            switch (attrib) {
                case "IPTCEnabled":
                    IPTCEnabled = false;
                    break;
                case "Enabled":
                    Enabled = true;
                    break;
                case "globalID":
                    globalID = value;
                    break;
                case "DATE":
                    DATE = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "T" + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString() + "Z";
                    break;
                case "Name":
                    Name = value;
                    break;
                case "ReadOnly":
                    // Yes or true in any letter case sets the flag, and No or false clears it; any
                    // other text, such as "maybe", leaves ReadOnly as it was, yet the method still
                    // returns true.
                    if (string.Compare(value, "Yes", true) == 0 || string.Compare(value, "true", true) == 0) {
                        ReadOnly = true;
                    } else if (string.Compare(value, "No", true) == 0 || string.Compare(value, "false", true) == 0) {
                        ReadOnly = false;
                    }
                    break;
                case "Shared":
                    // Shared follows the same Yes/true and No/false rule as ReadOnly, including
                    // leaving the flag unchanged for unrecognised text.
                    if (string.Compare(value, "Yes", true) == 0 || string.Compare(value, "true", true) == 0) {
                        Shared = true;
                    } else if (string.Compare(value, "No", true) == 0 || string.Compare(value, "false", true) == 0) {
                        Shared = false;
                    }
                    break;
                default:
                    // unknown attribute
                    return false;
            }
            return true;
        }

    }
}
