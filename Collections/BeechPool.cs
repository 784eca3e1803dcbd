using System ;
using System . Collections . Generic ;
namespace WelviLio . Collections { public class BeechPool < T > where T : new ( ) { List < T > list = new List < T > ( ) ; int currentIndex ; public void ReturnAll ( ) { currentIndex = 0 ; } public T GetNewObject ( ) { while ( currentIndex >= list . Count ) { list . Add ( new T ( ) ) ; } T newObject = list [ currentIndex ] ; currentIndex ++ ; return newObject ; } } }
