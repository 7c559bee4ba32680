/*
 * Checks through reflection that the private restore method puts an unanswered request back in the
 * queue one priority lower, never below one, and clears pending port input.
 */
using System.IO.Ports;
using System.Reflection;
using Xunit;

namespace BioShakeControlTool.Tests
{
	/// <summary>
	/// A request without a reply goes back into the queue.
	/// </summary>
	public class RetryTests
	{
		[Fact]
		public void ARequestWithoutReplyIsQueuedAgainOneLowerButNeverBelowOne()
		{
			// Lookup is by name, so a renamed or non-static method leaves restore null and Invoke
			// throws.
			MethodInfo restore = typeof(SerialCommunicationWorker).GetMethod("restoreDataInQueueAfterCommError", BindingFlags.NonPublic | BindingFlags.Static);
			using (ChainSession session = new ChainSession("1"))
			using (SerialPort port = new SerialPort(session.Link, 9600, Parity.None, 8, StopBits.One))
			{
				port.Open();
				port.ReadTimeout = 1000;
				PriorityQueue<PriorityQueueData> queue = new PriorityQueue<PriorityQueueData>();
				PriorityQueueData poll = new PriorityQueueData();
				poll.Priority = 9;
				queue.Enqueue(poll);
				PriorityQueueData failed = new PriorityQueueData();
				failed.Priority = 3;
				failed.Request = "@1getShakeState";

				// A reply still on its way is dropped with the input.
				BSSerialPort.sendData(port, "v");
				restore.Invoke(null, new object[] { port, queue, failed });
				Assert.Null(BSSerialPort.readDataWithDetectionOfEnd(port));
				Assert.Equal(2, failed.Priority);
				// Smaller values dequeue first, so the request at 2 comes out before the poll at
				// 9.
				Assert.Same(failed, queue.Dequeue());
				Assert.Same(poll, queue.Dequeue());

				failed.Priority = 1;
				restore.Invoke(null, new object[] { port, queue, failed });
				// At the floor of one, the value stays unchanged.
				Assert.Equal(1, failed.Priority);
				Assert.Same(failed, queue.Dequeue());
			}
		}
	}
}
