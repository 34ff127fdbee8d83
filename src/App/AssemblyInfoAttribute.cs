/*
 * Declares a custom attribute that takes a string argument and keeps no data.
 */
namespace App
{
    internal class AssemblyInfoAttribute : System.Attribute
    {
        /// <summary>
        /// The constructor discards the string, so instances carry no value.
        /// </summary>
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
