// Stand-in for Unity's NavMeshAgent: walks its object in a straight line to the destination while not stopped.
namespace UnityEngine
{
	public class NavMeshAgent : Behaviour
	{
		private const float speed = 3.5f;
		public bool isStopped;
		public Vector3 destination;

		public void SetDestination(Vector3 target)
		{
			destination = target;
		}

		public void Stop()
		{
			isStopped = true;
		}

		private void Update()
		{
			if (!isStopped)
			{
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
			}
		}
	}
}
