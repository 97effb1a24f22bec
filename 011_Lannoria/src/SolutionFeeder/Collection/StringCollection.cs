
/*
 * A list of strings, used by Partition.Assignments, that appends with Add and reads back by
 * position, casting each stored item to string.
 */
namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// Summary description for StringCollection.
    /// </summary>
    public class StringCollection : CollectionEvenBase
    {
        public string this[int index]
        {
            get{return (string)List[index];}	
        }

        public void Add(string obj)
        {
            List.Add(obj);
        }

        public StringCollection()
        {
        }
    }
}
