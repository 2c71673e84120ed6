// The PostPaymentsRun task's condition: the task takes no extra conditions.
namespace Welririx.Billing
{
	/// <summary>
	/// Condition of PostPaymentsRunTask, XML-serialised as the task's config.
	/// </summary>
	public class PostPaymentsRunTaskCondition
	{
	}
}
