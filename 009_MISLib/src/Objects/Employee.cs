/*
 * Plain employee record with settable fields and two read-only formatted name strings.
 */
namespace MISLib.Objects
{
    public class Employee
    {
        private int _employeeId;
        private int _employeeNumber;
        private string _firstName;
        private string _lastName;
        private string _emailAddress;

        public int EmployeeId { get { return _employeeId; } set { _employeeId = value; } }
        public int EmployeeNumber { get { return _employeeNumber; } set { _employeeNumber = value; } }
        public string FirstName { get { return _firstName; } set { _firstName = value; } }
        public string LastName { get { return _lastName; } set { _lastName = value; } }
        public string EmailAddress { get { return _emailAddress; } set { _emailAddress = value; } }

        public string EmployeeDisplay
        {
            get
            {
                // Builds "(number) first last", so 42, "Ann", "Lee" gives "(42) Ann Lee". Null
                // names format as empty strings, which leaves trailing spaces.
                return string.Format("{0}{1}{2} {3} {4}", "(", _employeeNumber, ")", _firstName, _lastName);
            }
        }

        public string EmployeeName
        {
            get
            {
                // Gives "first last" without the number. A null last name leaves a trailing space.
                return string.Format("{0} {1}", _firstName, _lastName);
            }
        }
    }
}
