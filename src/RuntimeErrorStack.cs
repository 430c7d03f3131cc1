/*
 * Holds one error code and error text together with a list of runtime stack items, and serializes
 * them to XML. The copy constructor and Add both go through ApplyStack, which overwrites the code
 * and text and appends copies of the source's items, so repeated Adds accumulate items while
 * keeping only the latest error. The constructor that takes a list keeps the caller's list itself
 * rather than a copy, so later changes to that list show through StackItems and ToXml.
 */
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AutoMate.Interpreter.API
{
    /// <summary>
    /// This class contains the result of GETERRORSTACK_S and GETERRORSTACK_NS.
    /// </summary>
    public class RuntimeErrorStack
    {
        public int ErrorCode;
        public string ErrorText;
        List<RuntimeStackItem> _StackItems;
        /// <summary>
        /// Builds a new read-only wrapper over the live list on each access, so callers cannot add
        /// items but do see later additions.
        /// </summary>
        public ReadOnlyCollection<RuntimeStackItem> StackItems => _StackItems.AsReadOnly();
        public RuntimeErrorStack(RuntimeErrorStack Source)
        {
            _StackItems = new List<RuntimeStackItem>();
            ApplyStack(Source);
        }

        /// <summary>
        /// A null list is stored as given, after which StackItems and ToXml throw a
        /// NullReferenceException.
        /// </summary>
        public RuntimeErrorStack(string theErrorText, int theErrorCode, List<RuntimeStackItem> StackItems)
        {
            _StackItems = StackItems;
            ErrorCode = theErrorCode;
            ErrorText = theErrorText;
        }

        public RuntimeErrorStack()
        {
            _StackItems = new List<RuntimeStackItem>();
        }

        void ApplyStack(RuntimeErrorStack StackToApply)
        {
            ErrorCode = StackToApply.ErrorCode;
            ErrorText = StackToApply.ErrorText;
            // Each item is duplicated through RuntimeStackItem's copy constructor, so later
            // UpdateStepNumber calls on the source's items do not change this stack.
            foreach (RuntimeStackItem item in StackToApply.StackItems)
                _StackItems.Add(new RuntimeStackItem(item));
        }

        /// <summary>
        /// For example, adding a stack with code 5 and two items to one with code 3 and one item
        /// leaves code 5 and three items.
        /// </summary>
        public void Add(RuntimeErrorStack StackToAdd)
        {
            ApplyStack(StackToAdd);
        }

        public string ToXml()
        {
            XmlDocument reXml = new XmlDocument();
            XmlNode MainNode = reXml.CreateElement("TASKERRORSTACK");
            reXml.AppendChild(MainNode);

            XmlNode StackNode;
            XmlAttribute StackAttribute;

            foreach (RuntimeStackItem RSI in this._StackItems)
            {
                StackNode = reXml.CreateElement("TASKERRORSTACKELEMENT");
                StackAttribute = reXml.CreateAttribute("TASKID");
                StackNode.Attributes.Append(StackAttribute);
                StackAttribute = reXml.CreateAttribute("TASKNAME");
                StackAttribute.Value = RSI.TaskName;
                StackNode.Attributes.Append(StackAttribute);
                StackAttribute = reXml.CreateAttribute("TASKFILE");
                // TaskFile must not be null here, because ToString is called on the Uri.
                StackAttribute.Value = RSI.TaskFile.ToString();
                StackNode.Attributes.Append(StackAttribute);
                StackAttribute = reXml.CreateAttribute("TASKFUNCTION");
                StackAttribute.Value = RSI.TaskFunctionName;
                StackNode.Attributes.Append(StackAttribute);
                StackAttribute = reXml.CreateAttribute("STEP");
                StackAttribute.Value = RSI.StepNumber.ToString();
                StackNode.Attributes.Append(StackAttribute);
                StackAttribute = reXml.CreateAttribute("ERRORTEXT");
                // Every element repeats the stack-level ErrorText and ErrorCode, since the items
                // carry no error values of their own.
                StackAttribute.Value = ErrorText;
                StackNode.Attributes.Append(StackAttribute);
                StackAttribute = reXml.CreateAttribute("ERRORCODE");
                StackAttribute.Value = ErrorCode.ToString();
                StackNode.Attributes.Append(StackAttribute);

                MainNode.AppendChild(StackNode);
            }

            // With no items the result is a single empty TASKERRORSTACK element.
            return reXml.InnerXml;
        }
    }
}
