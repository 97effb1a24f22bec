/*
 * Contract for a page that exposes a read-only name string.
 */
namespace Lannoria.Project.Interviewer
{
  public interface IUIPage
  {
    string Name
    {
      get;
    }
  }
}
