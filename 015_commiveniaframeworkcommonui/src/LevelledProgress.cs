/*
 * Builds a comma-separated progress text from per-level texts, where setting a level drops all
 * deeper levels and pads the missing shallower ones.
 */
using System.Collections.Generic;
using System.Linq;

namespace com.mivenia.framework.common.ui
{
    public class LevelledProgress
    {
        private readonly Stack<string> _levelled = new Stack<string>();

        public string Set(int level, string levelText)
        {
            // Levels outside 0 to 10 return empty without touching the stack.
            if (level < 0 || level > 10) return string.Empty;

            while (_levelled.Count < level)
            {
                _levelled.Push(string.Empty);
            }

            while (_levelled.Count > level)
            {
                _levelled.Pop();
            }

            _levelled.Push(levelText);
            // For example, Set(0,"A") then Set(2,"C") gives "A, , C", and a following Set(1,"B")
            // gives "A, B".
            return string.Join(", ", _levelled.Reverse().ToArray());
        }
    }
}
