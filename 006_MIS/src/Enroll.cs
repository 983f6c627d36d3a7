/*
 * Holds an NImage and a byte array template together as one record, each behind a plain read-write
 * property.
 */
namespace MIS {
    class Enroll {

        Neurotec.Images.NImage _ri;
        public Neurotec.Images.NImage RI {
            get { return _ri; }
            set { _ri = value; }
        }

        byte[] _template;
        public byte[] Template {
            get { return _template; }
            set { _template = value; }
        }
    }
}
