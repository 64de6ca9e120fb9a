/*
 * Reads, edits and writes back a list of course file records kept in XML attributes of a learner
 * element. Records are separated by '^', and each one is a set of name=value pairs separated by
 * '|', held by CourseFileItem. CourseFileHelper parses the attribute named by fileType when it is
 * constructed. Its setters change the in-memory items and then serialize the whole list with
 * GetCourseFiles back into an attribute. CourseCodeNameMapping wraps one course code so it
 * displays as a course name.
 */
using System;

using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using ZedGraph;
using System.Web;

namespace TalbeRel
{
    public class CourseFileHelper
    {
        /// <summary>
        /// Used only in the constructor, to reach the current user node when no element is given.
        /// </summary>
        private MainForm caller;
        private XmlElement opElement;
        /// <summary>
        /// Name of the attribute parsed at construction; ModifyCourseFileAttribute and SetKeyByCode
        /// write back to it.
        /// </summary>
        private string fileType;
        /// <summary>
        /// Keeps the attribute's order, with new records appended; every lookup by code stops at
        /// the first match.
        /// </summary>
        private List<CourseFileItem> CourseFiles = new List<CourseFileItem>();
        public CourseFileHelper(MainForm _caller, XmlElement _opElement, string _fileType)
        {
            this.caller = _caller;
            this.fileType = _fileType;
            // A null element means the helper works on the current user node instead.
            if (_opElement == null)
            {
                this.opElement = this.caller.gVars.curUsrNode;
            }
            else
            {
                this.opElement = _opElement;
            }
            this.LoadCourseFiles(Utilities.GetElementAttribute(this.opElement, _fileType, ""));
        }

        private void LoadCourseFiles(string files)
        {
            // A list written by GetCourseFiles ends with '^', so splitting it leaves an empty last
            // piece.
            string[] items = files.Split('^');
            for (int i = 0; i < items.Length; i++)
            {
                // Pieces with four or fewer non-blank characters, such as that empty tail, are
                // skipped. The untrimmed piece is what gets parsed.
                if (items[i].Trim().Length > 4)
                {
                    CourseFiles.Add(new CourseFileItem(items[i]));
                }
            }
        }

        public string GetCourseFiles()
        {
            // Every record is followed by '^', so a non-empty result ends with '^' and an empty
            // list yields "".
            string results = "";
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                results += CourseFiles[i].GetVals() + "^";
            }
            return results;
        }

        public void CreateNewCourseFileAttribute()
        {
            // Builds a single record from the element's own attributes and overwrites course_files
            // with it, discarding any loaded list.
            string author = Utilities.GetElementAttribute(this.opElement, "content_author", "");
            string courseId = Utilities.GetElementAttribute(this.opElement, "course_id", "");
            string version = Utilities.GetElementAttribute(this.opElement, "content_version", "");
            // With course_id "exbs", author "A" and version "1.0", val is
            // "code=exbs|file_name=dictionary2|author=A|version=1.0|key=|".
            string val = "code=" + courseId + "|file_name=dictionary2|author=" + author + "|version=" + version + "|key=|";
            this.opElement.SetAttribute("course_files", val);
            // For a course id other than these four, val still holds the record string built
            // above, and that is what course_can_added receives.
            if (courseId.Equals("exbs"))
            {
                val = "exbi|exbt";
            }
            else if (courseId.Equals("exbi"))
            {
                val = "exbt|exbs|exbg";
            }
            else if (courseId.Equals("exbt"))
            {
                val = "exbi|exbs|exbg";
            }
            else if (courseId.Equals("exbg"))
            {
                val = "exbi|exbt";
            }
            this.opElement.SetAttribute("course_can_added", val);
        }

        /// <summary>
        /// When courseId is null or empty, the learner's course_id attribute is used instead. The
        /// author falls back to "TalbeRel", and the version falls back to the current year plus
        /// ".217", for example "2024.217".
        /// </summary>
        public void ModifyCourseFileLEAttribute(XmlElement leFileRoot, string courseId)
        {
            if (string.IsNullOrEmpty(courseId))
            {
                courseId = Utilities.GetElementAttribute(this.opElement, "course_id", "");
            }
            string author = Utilities.GetElementAttribute(leFileRoot, "author", "TalbeRel");
            string version = Utilities.GetElementAttribute(leFileRoot, "version", DateTime.Now.ToString("yyyy") + ".217");
            // The first record whose code matches is updated in place; otherwise a new record with
            // an empty key is appended.
            string file_name = "le_" + courseId;
            bool exist = false;
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                CourseFileItem cfi = CourseFiles[i];
                if (cfi.GetValByName("code").Equals(courseId))
                {
                    cfi.SetValByName("author", author);
                    cfi.SetValByName("version", version);
                    cfi.SetValByName("file_name", file_name);
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                string val = "code=" + courseId + "|file_name=le_" + courseId + "|author=" + author + "|version=" + version + "|key=|";
                CourseFileItem cfi = new CourseFileItem(val);
                this.CourseFiles.Add(cfi);
            }
            // The result goes to course_files_le, whatever attribute fileType names.
            opElement.SetAttribute("course_files_le", GetCourseFiles());
        }

        public void ModifyCourseFileAttribute(string courseId, string author, string version, string file_name)
        {
            // Upserts by code in the same way as the method above, but the caller supplies
            // file_name.
            bool exist = false;
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                CourseFileItem cfi = CourseFiles[i];
                if (cfi.GetValByName("code").Equals(courseId))
                {
                    cfi.SetValByName("author", author);
                    cfi.SetValByName("version", version);
                    cfi.SetValByName("file_name", file_name);
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                string val = "code=" + courseId + "|file_name=" + file_name + "|author=" + author + "|version=" + version + "|key=|";
                CourseFileItem cfi = new CourseFileItem(val);
                this.CourseFiles.Add(cfi);
            }
            // The full list is rewritten on every call, including records that did not change.
            opElement.SetAttribute(this.fileType, GetCourseFiles());
        }

        public string GetDescriptionByCode(string code)
        {
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                if (code.Equals(CourseFiles[i].GetValByName("code")))
                {
                    return CourseFiles[i].GetDescription();
                }
            }
            // Returned when no record has this code. GetDescription returns the same text when a
            // record exists but has no file name.
            return "Not downloaded.";
        }

        public string GetAllCourses(bool excludeCurrent)
        {
            string result = "";
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                string code = CourseFiles[i].GetValByName("code");
                // With excludeCurrent set, the record whose code equals Utilities.courseId is left
                // out.
                if ( !excludeCurrent || !code.Equals(Utilities.courseId) )
                {
                    result += BackEndUtilities.GetCourseNameByCode(code) + "; ";
                }
            }
            if (string.IsNullOrEmpty(result))
            {
                result = "No";
            }
            // Trimming removes the final "; ", so the names "A" and "B" give "A; B". When nothing
            // matched, the result is "No".
            return result.Trim(new [] {' ', ';'});
        }
        
        public string GetVersionByCode(string code)
        {
            string version = "";
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                if (code.Equals(CourseFiles[i].GetValByName("code")))
                {
                    version = CourseFiles[i].GetValByName("version");
                    break;
                }
            }
            if (string.IsNullOrEmpty(version))
            {
                // Applies both when no record matches and when the matched record has an empty or
                // missing version.
                version = "1000.1.1.1";
            }
            return version;
        }

        public string GetKeyByCode(string code)
        {
            // Returns "" when no record matches or the record has no key.
            string key = "";
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                if (code.Equals(CourseFiles[i].GetValByName("code")))
                {
                    key = CourseFiles[i].GetValByName("key");
                    break;
                }
            }
            return key;
        }

        public string GetFileNameByCode(string code)
        {
            string file_name = "";
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                if (code.Equals(CourseFiles[i].GetValByName("code")))
                {
                    file_name = CourseFiles[i].GetValByName("file_name");
                    break;
                }
            }
            return file_name;
        }

        public void SetKeyByCode(string code, string key)
        {
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                if (code.Equals(CourseFiles[i].GetValByName("code")))
                {
                    CourseFiles[i].SetValByName("key", key);
                    break;
                }
            }
            // The attribute is rewritten even when no record matched and nothing changed.
            opElement.SetAttribute(this.fileType, GetCourseFiles());
        }

        public bool HasCode(string code)
        {
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                if (code.Equals(CourseFiles[i].GetValByName("code")))
                {
                    return true;
                }
            }
            return false;
        }

        public void CleanFileNames()
        {
            // Clearing every file_name makes each record report "Not downloaded." while keeping
            // its code, version and key.
            for (int i = 0; i < CourseFiles.Count; i++)
            {
                CourseFiles[i].SetValByName("file_name", "");
            }
            // Like ModifyCourseFileLEAttribute, this writes course_files_le, not the fileType
            // attribute.
            opElement.SetAttribute("course_files_le", GetCourseFiles());
        }
    }

    public class CourseFileItem
    {
        /// <summary>
        /// Maps each field name to its value; names are case-sensitive.
        /// </summary>
        Dictionary<string, string> items = new Dictionary<string, string>();
        public CourseFileItem(string vals)
        {
            // Only pieces with exactly one '=' and a non-empty name are kept, so a value that
            // contains '=' drops its whole field. "key=" yields the name key with an empty value.
            // When a name repeats, the first value wins.
            string[] array = vals.Split('|');
            foreach (string s in array)
            {
                string[] array2 = s.Split('=');
                if (array2.Length == 2 && array2[0].Length > 0)
                {
                    if (!items.ContainsKey(array2[0]))
                    {
                        items.Add(array2[0], array2[1]);
                    }
                }
            }
        }

        public string GetVals()
        {
            string result = "";
            // Pairs come out in the dictionary's enumeration order, each followed by '|'. The
            // result can be parsed again by the constructor.
            foreach (string k in items.Keys)
            {
                result += k + "=" + items[k] + "|";
            }
            return result;
        }

        /// <summary>
        /// Absent names read as "", so callers cannot tell a missing field from an empty one.
        /// </summary>
        public string GetValByName(string name)
        {
            if (items.ContainsKey(name))
            {
                return items[name];
            }
            return "";
        }

        public void SetValByName(string name, string val)
        {
            // Adds the field when it is missing, so a record parsed without a key still gains one
            // here.
            if (items.ContainsKey(name))
            {
                items[name] = val;
            }
            else
            {
                items.Add(name, val);
            }
        }

        public string GetDescription()
        {
            string file_name = GetValByName("file_name");
            if (string.IsNullOrEmpty(file_name))
            {
                return "Not downloaded.";
            }
            string version = GetValByName("version");
            string author = GetValByName("author");
            // Version "2024.217" with author "TalbeRel" gives "2024.217 By TalbeRel".
            return version + " By " + author;
        }
    }

    public class CourseCodeNameMapping
    {
        /// <summary>
        /// The constructor always replaces this initial value.
        /// </summary>
        private string code = "exbs";
        public CourseCodeNameMapping(string _code)
        {
            code = _code;
        }
        public override string ToString()
        {
            // The display text is the course name looked up from the code, which is what a list
            // control shows.
            return BackEndUtilities.GetCourseNameByCode(code);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public string GetCourseCode()
        {
            return code;
        }

        public string GetCodeFirstA()
        {
            // Returns the fourth character of the code in upper case, so "exbs" gives "S". A code
            // shorter than four characters throws ArgumentOutOfRangeException.
            return code.Substring(3, 1).ToUpper();
        }

        public string GetCodeFirsta()
        {
            // Same character as GetCodeFirstA but in lower case, so "exbi" gives "i".
            return code.Substring(3, 1).ToLower();
        }
    }
}
