/*
 * Reads employee rows from the "employees" table through the Advantage data provider, using the
 * connection string given to the constructor. One method returns every row sorted by first name.
 * The other returns one employee chosen by EmployeesID, or null when no row matches. Each call
 * opens its own connection and closes it in a finally block, so no connection is kept between
 * calls. Neither method writes to the table.
 */
using System;
using System.Collections.Generic;
using Advantage.Data.Provider;
using System.Text;
using MISLib.Utilities;
using MISLib.Objects;

namespace MISLib.Employee
{
    public class DataLayer
    {
        private string _connectionString;

        #region Properties

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        #endregion

        #region Constructor(s)

        public DataLayer(string connectionString)
        {
            _connectionString = connectionString;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a new list on each call. The list is empty when the table has no rows.
        /// </summary>
        public List<Objects.Employee> GetEmployees()
        {
            return _GetEmployees();
        }

        /// <summary>
        /// Despite its name, this returns the whole Employee, not only an id. The result is null
        /// when no row has this EmployeesID.
        /// </summary>
        public Objects.Employee GetEmployeeId(int employeeId)
        {
            return _GetEmployeeById(employeeId);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Columns are converted through Format.NCInt and Format.NCStr rather than direct casts.
        /// The single-row lookup below casts the id columns directly instead.
        /// </summary>
        private List<Objects.Employee> _GetEmployees()
        {
            List<Objects.Employee> employees = new List<Objects.Employee>();
            AdsConnection con = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader dr = null;
            StringBuilder sb = new StringBuilder();
            Objects.Employee employee;

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("Select EmployeesID,Emp_ID,Email,FirstName,LastName from employees");
                sb.AppendLine("order by FirstName");
                con.Open();
                cmd.CommandText = sb.ToString();

                cmd.Connection = con;
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    employee = new Objects.Employee();
                    employee.EmployeeId = Format.NCInt(dr["EmployeesID"]);
                    employee.EmployeeNumber = Format.NCInt(dr["Emp_ID"]);
                    employee.FirstName = Format.NCStr(dr["FirstName"]);
                    employee.LastName = Format.NCStr(dr["LastName"]);
                    employee.EmailAddress = Format.NCStr(dr["Email"]);

                    employees.Add(employee);
                }
            }
            catch (Exception ex)
            {
                // The caught exception is thrown again unchanged. The finally block still runs
                // first and releases the connection, the command and the reader.
                throw ex;
            }
            finally
            {
                if (con != null)
                    con.Close();

                if (cmd != null)
                    cmd.Dispose();

                if (dr != null)
                    dr.Close();
            }

            return employees;
        }

        private Objects.Employee _GetEmployeeById(int employeeId)
        {
            Objects.Employee employee;
            AdsConnection con = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader dr = null;
            StringBuilder sb = new StringBuilder();

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("Select EmployeesID,Emp_ID,Email,FirstName,LastName from employees");
                // The id is passed as the named parameter :EmployeeId through AdsParameter. It is
                // not written into the SQL text.
                sb.AppendLine("where employeesID = :EmployeeId;");

                con.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("EmployeeId", employeeId));
                cmd.Connection = con;
                dr = cmd.ExecuteReader();

                // Only the first matching row is read, and any further rows are ignored.
                if (dr.Read())
                {
                    employee = new Objects.Employee();

                    // A DBNull id column leaves EmployeeId unassigned instead of throwing on the
                    // cast.
                    if (dr["EmployeesID"] != DBNull.Value)
                        employee.EmployeeId = (int)dr["EmployeesID"];

                    if (dr["Emp_ID"] != DBNull.Value)
                        employee.EmployeeNumber = (int)dr["Emp_ID"];

                    employee.FirstName = Format.NCStr(dr["FirstName"]);
                    employee.LastName = Format.NCStr(dr["LastName"]);
                    employee.EmailAddress = Format.NCStr(dr["Email"]);
                }
                else
                {
                    // A null result tells the caller that nothing matched, so callers must check
                    // for null.
                    employee = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null)
                    con.Close();

                if (cmd != null)
                    cmd.Dispose();

                if (dr != null)
                    dr.Close();
            }

            return employee;
        }
        #endregion
    }
}
