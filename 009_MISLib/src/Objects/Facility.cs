/*
 * Holds a facility's name, address, city, state, zip code, phone and logo bytes. FullLocation
 * joins city, state and zip into one display string.
 */
using System;

namespace MISLib.Objects
{
    public class Facility
    {
        private String _name;
        private String _address;
        private String _city;
        private String _state;
        private String _zipCode;
        private String _phone;
        private Byte[] _logo;

        public String Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public String Address
        {
            set { _address = value; }
            get { return _address; }
        }
        public String City
        {
            set { _city = value; }
            get { return _city; }
        }
        public String State
        {
            set { _state = value; }
            get { return _state; }
        }
        public String ZipCode
        {
            set { _zipCode = value; }
            get { return _zipCode; }
        }
        public String Phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        /// <summary>
        /// The array is stored and returned by reference, so later changes to the array show
        /// through this property.
        /// </summary>
        public Byte[] Logo
        {
            set { _logo = value; }
            get { return _logo; }
        }

        /// <summary>
        /// Joins city, state and zip with single spaces, so X, Y and Z give "X Y Z". A null part
        /// still leaves its space, so a missing state gives two spaces in a row.
        /// </summary>
        public String FullLocation
        { 
            get { return String.Format("{0} {1} {2}", _city, _state, ZipCode); }
        }        
    }
}
