using System ;
using System . Collections . Generic ;
namespace WelviLio . Collections { public class IterIdInstanceSet { IterId iterId = new IterId ( ) ; HashSet < int > idSet = new HashSet < int > ( ) ; public int GetId ( ) { int id = iterId . GetId ( ) ; idSet . Add ( id ) ; return id ; } public bool ExistInSet ( int id ) { return idSet . Contains ( id ) ; } public void RemoveId ( int id ) { iterId . RemoveId ( id ) ; idSet . Remove ( id ) ; } public void ClearSet ( ) { iterId . Clear ( ) ; idSet . Clear ( ) ; } } }
