/*
 * Checks the priority queue that orders requests, and the mapping between device numbers and their
 * one-character chain addresses, without starting the program.
 */
using Xunit;

namespace BioShakeControlTool.Tests
{
	public class QueueAndAddressTests
	{
		private static PriorityQueueData item(int priority, string request)
		{
			PriorityQueueData data = new PriorityQueueData();
			data.Priority = priority;
			data.Request = request;
			return data;
		}

		[Fact]
		public void DequeueGivesSmallestPriorityOldestFirstAndNullWhenEmpty()
		{
			PriorityQueue<PriorityQueueData> queue = new PriorityQueue<PriorityQueueData>();
			// Dequeue on an empty queue gives null instead of throwing.
			Assert.Null(queue.Dequeue());
			// Requests go in out of order and with equal priorities, so the expected order shows
			// both smallest-first and first-in-first-out among ties.
			queue.Enqueue(item(9, "poll"));
			queue.Enqueue(item(2, "start"));
			queue.Enqueue(item(1, "set"));
			queue.Enqueue(item(9, "poll2"));
			queue.Enqueue(item(1, "set2"));
			Assert.Equal(5, queue.Count);
			string[] expected = { "set", "set2", "start", "poll", "poll2" };
			foreach (string request in expected)
			{
				Assert.Equal(request, queue.Dequeue().Request);
			}
			Assert.Null(queue.Dequeue());
			Assert.Equal(0, queue.Count);
		}

		[Fact]
		public void AddressesMapAtTheEdgesOfEachRange()
		{
			// These are the edges of each range: 1 to 9 map to digits, 10 to 35 to A to Z, and 36
			// to 61 to a to z, and back again.
			int[] numbers = { 1, 9, 10, 35, 36, 61 };
			char[] addresses = { '1', '9', 'A', 'Z', 'a', 'z' };
			for (int i = 0; i < numbers.Length; i++)
			{
				Assert.Equal(addresses[i], NumberAddressConverter.numberToAddress(numbers[i]));
				Assert.Equal(numbers[i], NumberAddressConverter.addressToNumber(addresses[i]));
			}
			// 62 lies past z and gives the null character, while '0' maps back to 0.
			Assert.Equal('\0', NumberAddressConverter.numberToAddress(62));
			Assert.Equal(0, NumberAddressConverter.addressToNumber('0'));
		}
	}
}
