/*
 * Wraps a thread-safe stack of runtime stack items, lets the topmost item's step number be changed
 * in place, and produces a list of independent copies of all items.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace AutoMate.Interpreter.API
{
    /// <summary>
    /// This class contains the result of GETRUNTIMESTACK
    /// </summary>
    public class RuntimeStack
    {
        public ConcurrentStack<RuntimeStackItem> Items { get; private set; }

        public RuntimeStack()
        {
            Items = new ConcurrentStack<RuntimeStackItem>();
        }

        public void UpdateTopmostStepNumber(int StepNumber)
        {
            // On an empty stack nothing happens; otherwise the topmost item itself is changed, not
            // a copy.
            if (Items.TryPeek(out RuntimeStackItem RSI))
                RSI.UpdateStepNumber(StepNumber);
        }

        public List<RuntimeStackItem> FlattenedCopy()
        {
            List<RuntimeStackItem> reItems = new List<RuntimeStackItem>();
            // ConcurrentStack enumerates a snapshot from top to bottom, so the returned list
            // starts with the most recently pushed item.
            foreach (RuntimeStackItem item in this.Items)
            {

                reItems.Add(new RuntimeStackItem(item));
            }

            return reItems;
        }
    }
}
