using System;

namespace ElleLia.Helpers
{
    public static class FloatDelegateExtensions
    {
        /// <summary>
        /// Calls every member of the invocation list and returns the sum of their results.
        /// </summary>
        public static float InvokeAllMembers(this FloatDelegate p_delegate)
        {
            float sum = 0f;
            foreach (Delegate member in p_delegate.GetInvocationList())
            {
                sum += ((FloatDelegate)member)();
            }

            return sum;
        }
    }
}
