/*
 * Checks the call stack and the error stack built from it. TaskCallingSubtask gives a two-frame
 * stack that each test flattens top-first into cloned items; RuntimeErrorStack takes those items
 * with one error text and code, writes them as XML, and can be copied or extended with Add. The
 * tests show that flattening, copying and adding all clone items, so later step changes never
 * reach earlier results.
 */
using System;
using System.Collections.Generic;
using AutoMate.Interpreter.API;
using Xunit;

namespace AutoMate.Interpreter.API.Tests
{
    public class RuntimeErrorStackTests
    {
        static readonly Uri MainFile = new Uri("file:///tasks/Main.aml");
        static readonly Uri SubFile = new Uri("file:///tasks/Sub.aml");

        /// <summary>
        /// Main stops at step 4 and Sub runs function Check at step 2; each UpdateTopmostStepNumber
        /// moves the frame pushed just before it, because items start at step 1.
        /// </summary>
        static RuntimeStack TaskCallingSubtask()
        {
            RuntimeStack stack = new RuntimeStack();
            stack.Items.Push(new RuntimeStackItem("Main", MainFile, "", 1));
            stack.UpdateTopmostStepNumber(4);
            stack.Items.Push(new RuntimeStackItem("Sub", SubFile, "Check", 1));
            stack.UpdateTopmostStepNumber(2);
            return stack;
        }

        [Fact]
        public void RuntimeStack_MovesOnlyTheTopFrameAndFlattensClonesFromTopToBottom()
        {
            RuntimeStack empty = new RuntimeStack();
            // Moving the top frame of an empty stack is expected not to throw.
            empty.UpdateTopmostStepNumber(9);
            Assert.Empty(empty.FlattenedCopy());

            RuntimeStack stack = TaskCallingSubtask();
            List<RuntimeStackItem> flat = stack.FlattenedCopy();
            // Flattening lists the newest frame first: Sub at step 2, then Main at step 4.
            Assert.Equal(new[] { ("Sub", "Check", 2), ("Main", "", 4) }, flat.ConvertAll(i => (i.TaskName, i.TaskFunctionName, i.StepNumber)));
            Assert.Equal(SubFile, flat[0].TaskFile);

            // Moving Sub to step 3 leaves the earlier flattened clone at 2, while a fresh
            // flattening shows 3.
            stack.UpdateTopmostStepNumber(3);
            Assert.Equal(2, flat[0].StepNumber);
            Assert.Equal(3, stack.FlattenedCopy()[0].StepNumber);
        }

        [Fact]
        public void FailedSubtaskStep_GivesTheErrorStackXmlAndTheLastStepError()
        {
            RuntimeStack stack = TaskCallingSubtask();
            StepError error = new StepError("Disk full", 12, "Main", "Sub", "Check", "Write %File%", "Write out.txt", 2);
            StepErrorData data = new StepErrorData();
            data.UpdateStepError(error);
            data.TaskRuntimeErrorStack = new RuntimeErrorStack(error.ErrorText, error.ErrorCode, stack.FlattenedCopy());

            // Every element repeats the stack's one ERRORTEXT and ERRORCODE. Elements keep the
            // flattened order, and Main's empty function name is written as an empty attribute.
            Assert.Equal(
                "<TASKERRORSTACK>" +
                "<TASKERRORSTACKELEMENT TASKID=\"\" TASKNAME=\"Sub\" TASKFILE=\"file:///tasks/Sub.aml\" TASKFUNCTION=\"Check\" STEP=\"2\" ERRORTEXT=\"Disk full\" ERRORCODE=\"12\" />" +
                "<TASKERRORSTACKELEMENT TASKID=\"\" TASKNAME=\"Main\" TASKFILE=\"file:///tasks/Main.aml\" TASKFUNCTION=\"\" STEP=\"4\" ERRORTEXT=\"Disk full\" ERRORCODE=\"12\" />" +
                "</TASKERRORSTACK>",
                data.TaskRuntimeErrorStack.ToXml());
            Assert.Equal((12, "Sub", 2), (data.LastStepError.ErrorCode, data.LastStepError.TaskName, data.LastStepError.StepNumber));
        }

        [Fact]
        public void EmptyErrorStack_WritesTheBareRoot()
        {
            // With no items the root closes itself.
            Assert.Equal("<TASKERRORSTACK />", new RuntimeErrorStack().ToXml());
        }

        [Fact]
        public void CopyAndAdd_CloneItems_AppendInOrder_AndTakeTheLastCodeAndText()
        {
            RuntimeStackItem subFrame = new RuntimeStackItem("Sub", SubFile, "Check", 2);
            RuntimeErrorStack inner = new RuntimeErrorStack("Disk full", 12, new List<RuntimeStackItem> { subFrame });
            RuntimeErrorStack outer = new RuntimeErrorStack("Subtask failed", 30, new List<RuntimeStackItem> { new RuntimeStackItem("Main", MainFile, "", 4) });

            // The copy holds clones, so moving subFrame to step 8 afterwards leaves the copy at
            // step 2.
            RuntimeErrorStack copy = new RuntimeErrorStack(inner);
            subFrame.UpdateStepNumber(8);
            Assert.Equal((12, "Disk full", 2), (copy.ErrorCode, copy.ErrorText, copy.StackItems[0].StepNumber));

            // Add puts outer's items after the existing ones and takes outer's code and text, so
            // 12 and "Disk full" become 30 and "Subtask failed".
            copy.Add(outer);
            Assert.Equal((30, "Subtask failed"), (copy.ErrorCode, copy.ErrorText));
            Assert.Equal(new[] { "Sub", "Main" }, new List<RuntimeStackItem>(copy.StackItems).ConvertAll(i => i.TaskName));
            // The added item is a clone, not outer's own object.
            Assert.NotSame(outer.StackItems[0], copy.StackItems[1]);
        }
    }
}
