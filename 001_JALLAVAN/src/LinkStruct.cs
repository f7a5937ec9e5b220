/*
 * Holds a name, an address and a numeric ID together.
 */
namespace JALLAVAN
{
	public class LinkStruct
	{
		public string Name;
		public string Address;
		public int ID;
	}
}
