/*
 * Lifecycle states of an action, declared in order, so None is the default zero value.
 */
namespace GalleVik
{
	public enum ActionStatus
	{
		None,
		Starting,
		Executing,
		Completed
	}
}
