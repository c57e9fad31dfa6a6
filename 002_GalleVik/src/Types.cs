/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace GalleVik
{
    class Types
    {
        public Types() 
        {   
        }
    }
}
