/*
 * Holds a double and a string side by side and records which one was last assigned. Each setter
 * stores a code in l, then Type copies it into type, which getType returns; setType overrides the
 * code directly.
 */
using System;
using System.Linq;

namespace Hyper_Calculator
{
    class RealAndString
    {
        private double realVal;
        private string stringVal;
        private int type; // 0 from realVal, 1 from stringVal

        /// <summary>
        /// type and l are left at 0 here, so a new instance reports the double as its kind until a
        /// string is assigned.
        /// </summary>
        public RealAndString()
        {
            realVal = 0;
            stringVal = "";
        }

        public double RealVal //0
        {
            get { return realVal; }
            set { realVal = value; l = 0; Type(); }
        }

        public string StringValue //1
        {
            get { return stringVal; }
            set { stringVal = value; l = 1; Type(); }
        }

        void Type()
        {
            type = l;
        }

        public void setType(int y)
        {
            l = y;
            Type();
        }

        public int getType()
        {
            return type;
        }

        private int l;
    }
}
