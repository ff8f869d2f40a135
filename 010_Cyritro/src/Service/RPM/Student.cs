/*
 * Models a student on a route stop; StopStudentList is a plain list of them. A new student starts
 * Absent, stamped with the current time.
 */
using System;

namespace Cyritro.Service.RPM
{
    public class StopStudentList : System.Collections.Generic.List<Student>
    {
        public StopStudentList()
            : base()
        {

        }
    }

    public class Student : ICloneable
    {
        string name;
        string address;
        string safetyDevice;
        DateTime time;
        StudentStatus status;
        AbsentReason reason;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        public string SafetyDevice
        {
            get { return safetyDevice; }
            set { safetyDevice = value; }
        }

        public DateTime Time
        {
            get { return time; }
            set { time = value; }
        }

        public StudentStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public AbsentReason Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        public Student(string name, string address, string safetyDevice)
        {
            this.name = name;
            this.address = address;
            this.safetyDevice = safetyDevice;
            this.time = RpmExtension.Now;
            this.status = StudentStatus.Absent;
        }

        /// <summary>
        /// The clone copies only the name, address and safety device. As with any new student, Time
        /// becomes the current time, Status resets to Absent and Reason keeps its default.
        /// </summary>
        public object Clone()
        {
            return new Student(Name, Address, SafetyDevice);
        }
    }
}
