/*
 * Checks that StepError keeps its constructor arguments and stamps the time, machine name and IP
 * address. It also covers copying and Reset. StepErrorData hands out copies of the last error, and
 * null once a default error is stored. The IP test binds a socket to prove the address belongs to
 * this machine.
 */
using System;
using System.Net;
using System.Net.Sockets;
using AutoMate.Interpreter.API;
using Xunit;

namespace AutoMate.Interpreter.API.Tests
{
    public class StepErrorTests
    {
        static StepError FailedStep(int errorCode, string errorText)
        {
            return new StepError(errorText, errorCode, "Main", "Sub", "Check", "Fail %Reason%", "Fail disk full", 3);
        }

        [Fact]
        public void StepError_KeepsEachFieldAndStampsTimeMachineAndAddress()
        {
            // The two readings bracket construction, so the time stamp must fall between them.
            DateTime before = DateTime.Now;
            StepError error = FailedStep(5, "Step failed");
            DateTime after = DateTime.Now;

            Assert.Equal(("Step failed", 5, "Main", "Sub", "Check", 3), (error.ErrorText, error.ErrorCode, error.ParentTaskName, error.TaskName, error.FunctionName, error.StepNumber));
            Assert.Equal(("Fail disk full", "Fail %Reason%"), (error.AML, error.StepText));
            // ErrorNumber, ErrorDesc and Tagline repeat the code, the text and the expanded AML.
            Assert.Equal((5, "Step failed", "Fail disk full"), (error.ErrorNumber, error.ErrorDesc, error.Tagline));
            Assert.InRange(error.TimeStamp, before, after);
            Assert.Equal(Environment.MachineName, error.MachineName);
            // This passes only on a machine with a non-loopback IPv4 interface that is up.
            Assert.NotEqual(string.Empty, error.IPAddress);

            StepError copy = new StepError(error);
            Assert.Equal((error.TimeStamp, error.MachineName, error.IPAddress, error.AML, error.StepText), (copy.TimeStamp, copy.MachineName, copy.IPAddress, copy.AML, copy.StepText));

            // Reset zeroes the code and step, empties the strings and stamps a new time, but keeps
            // the IP address.
            error.Reset();
            Assert.Equal((0, "", "", "", "", "", 0), (error.ErrorCode, error.ErrorText, error.ParentTaskName, error.TaskName, error.AML, error.StepText, error.StepNumber));
            Assert.True(error.TimeStamp >= after);
            Assert.Equal(copy.IPAddress, error.IPAddress);
        }

        [Fact]
        public void StepErrorData_LastStepError_IsNullWithoutErrorThenACopyThatLaterUpdatesDoNotChange()
        {
            StepErrorData data = new StepErrorData();
            Assert.Null(data.LastStepError);

            data.UpdateStepError(FailedStep(5, "First"));
            StepError last = data.LastStepError;
            Assert.Equal((5, "First", "Sub", 3), (last.ErrorCode, last.ErrorText, last.TaskName, last.StepNumber));
            // Each read returns a new copy, never the internal object.
            Assert.NotSame(data._InternalLastStepError, last);

            data.UpdateStepError(FailedStep(7, "Second"));
            // An earlier copy keeps code 5 after the second update.
            Assert.Equal((5, "First"), (last.ErrorCode, last.ErrorText));
            Assert.Equal((7, "Second"), (data.LastStepError.ErrorCode, data.LastStepError.ErrorText));

            // Storing a default-constructed error makes LastStepError null again.
            data.UpdateStepError(new StepError());
            Assert.Null(data.LastStepError);
        }

        [Fact]
        public void StepError_IPAddress_IsAParsableNonLoopbackAddressOfThisMachine()
        {
            string address = new StepError().IPAddress;

            Assert.True(IPAddress.TryParse(address, out IPAddress parsed));
            Assert.Equal(AddressFamily.InterNetwork, parsed.AddressFamily);
            Assert.False(IPAddress.IsLoopback(parsed));
            // Port 0 lets the system pick any free port, so only the address itself is tested.
            using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                socket.Bind(new IPEndPoint(parsed, 0)); // only an address of this machine can be bound
        }
    }
}
