/*
 * Customer data whose NewId gets a fresh random Guid in the constructor; the protected setter lets
 * only this class and subclasses change it.
 */
using System;

namespace cSharp6
{
    public class Customer
    {
        private Guid _idOld;
        public Guid ID_Old
        {
            get { return _idOld; }
        }
        public Guid NewId { get; protected set; }
        public Customer()
        {
            NewId = Guid.NewGuid();

        }
        public Guid Id { get; }
        public int Number { get; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
    }
}
