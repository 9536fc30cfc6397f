using System;
using log4net.Core;

namespace com.mivenia.framework.common.logging
{
    /// <summary>
    /// Switches all logging off until it is disposed (syroRix writes only its metadata lines).
    /// </summary>
    public sealed class NoLogContext : IDisposable
    {
        private readonly Level _threshold;

        private NoLogContext()
        {
            var repository = log4net.LogManager.GetRepository();
            _threshold = repository.Threshold;
            repository.Threshold = Level.Off;
        }

        public static NoLogContext Silence()
        {
            return new NoLogContext();
        }

        public void Dispose()
        {
            log4net.LogManager.GetRepository().Threshold = _threshold;
        }
    }
}
