/*
 * Generic queue contract: enqueue, dequeue, peek, count and emptiness test.
 */
namespace Evteza {

	public interface IQueue<T> {
    	T Dequeue ();
    	
    	void Enqueue(T item);
    	
    	T Peek ();
		
		int Count { get; }
		
		bool IsEmpty { get; }
	}
}
