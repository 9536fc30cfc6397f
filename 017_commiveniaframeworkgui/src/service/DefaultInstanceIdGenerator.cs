/*
 * Produces instance ids of the form "counter.random" from a per-instance counter and a Random
 * value.
 */
using System;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service
{
    public class DefaultInstanceIdGenerator : IInstanceIdGenerator
    {
        private long _lastInstanceNumber;

        private readonly Random _random;

        public DefaultInstanceIdGenerator()
        {
            _lastInstanceNumber = 0;
            _random = new Random();
        }

        public virtual string GetNewUniqueInstanceId()
        {
            lock (this)
            {
                // The lock makes increment and formatting atomic per generator. The first call
                // returns something like "1.1804289383", and the counter part then keeps rising.
                return (++_lastInstanceNumber) + "." + Math.Abs(_random.Next());
            }
        }
    }
}
