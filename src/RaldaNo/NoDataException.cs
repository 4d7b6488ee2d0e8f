/*
 * Exception with the fixed message "Data doesn't exist" that also records a property name and a
 * value.
 */
using System;

namespace RaldaNo
{
    public class NoDataException : ApplicationException
    {
        public string PropertyName { get; }

        public string PropertyValue { get; }

        public NoDataException(string name, string value) : base("Data doesn't exist")
        {
            PropertyName = name;
            PropertyValue = value;
        }
    }
}
