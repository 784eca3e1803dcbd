using System ;
using System . Collections . Generic ;
namespace WelviLio . Collections { public class IterIdInstanceSet { IterId loadInstances = new IterId ( ) ; HashSet < int > loadingSets = new HashSet < int > ( ) ; public int GetId ( ) { int id = loadInstances . GetId ( ) ; loadingSets . Add ( id ) ; return id ; } public bool ExistInSet ( int id ) { return loadingSets . Contains ( id ) ; } public void RemoveId ( int id ) { loadInstances . RemoveId ( id ) ; loadingSets . Remove ( id ) ; } public void ClearSet ( ) { loadInstances . Clear ( ) ; loadingSets . Clear ( ) ; } } }
