/*
 * Program entry point whose Main ignores its arguments and does nothing.
 */
namespace Lannoria.Project 
{
  public class Start 
  {
    public static void Main(string[] args) 
    {
    }
  }
}
