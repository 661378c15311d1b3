// Stand-in for the engine's LocalizedString: returns the text it was authored with.
using System;

namespace UnityEngine.Localization
{
    [Serializable]
    public class LocalizedString
    {
        private readonly string _text;

        public LocalizedString() : this(string.Empty)
        {
        }

        public LocalizedString(string p_text)
        {
            _text = p_text;
        }

        public string GetLocalizedString()
        {
            return _text;
        }
    }
}
