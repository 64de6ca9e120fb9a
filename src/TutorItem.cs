using System.Xml;

namespace TalbeRel
{
    /// <summary>
    /// A tutor of the "myschool" document (&lt;tutors&gt;&lt;tutor id name email code&gt;&lt;student/&gt;...),
    /// as an item of the sorted tutor combo. The fields are written back by UpdateTutor.
    /// </summary>
    public class TutorItem
    {
        private XmlElement element;
        public string name;
        public string email;
        public string code;

        public TutorItem(XmlElement tutorElement)
        {
            element = tutorElement;
            name = element.GetAttribute("name");
            email = element.GetAttribute("email");
            code = element.GetAttribute("code");
        }

        public string id
        {
            get { return element.GetAttribute("id"); }
        }

        public XmlNodeList GetStudents()
        {
            return element.SelectNodes("student");
        }

        public void UpdateTutor()
        {
            element.SetAttribute("name", name);
            element.SetAttribute("email", email);
            element.SetAttribute("code", code);
        }

        public void DeleteNode()
        {
            element.ParentNode.RemoveChild(element);
        }

        public void AppendStudent(XmlElement student)
        {
            element.AppendChild(student);
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// A &lt;student id name email email2 telephone course&gt; element of a tutor, as an item of the
    /// sorted student list; course is a course code. UpdateTutor writes the fields back.
    /// </summary>
    public class StudentItem
    {
        private XmlElement element;
        public string name;
        public string email;
        public string email2;
        public string telephone;
        public string course;

        public StudentItem(XmlElement studentElement)
        {
            element = studentElement;
            name = element.GetAttribute("name");
            email = element.GetAttribute("email");
            email2 = element.GetAttribute("email2");
            telephone = element.GetAttribute("telephone");
            course = element.GetAttribute("course");
        }

        public string id
        {
            get { return element.GetAttribute("id"); }
        }

        public void UpdateTutor()
        {
            element.SetAttribute("name", name);
            element.SetAttribute("email", email);
            element.SetAttribute("email2", email2);
            element.SetAttribute("telephone", telephone);
            element.SetAttribute("course", course);
        }

        public void DeleteNode()
        {
            element.ParentNode.RemoveChild(element);
        }

        public override string ToString()
        {
            return name;
        }
    }
}
