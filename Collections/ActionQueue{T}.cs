using System ;
using System . Collections . Generic ;
namespace WelviLio . Collections { public class ActionQueue < T > { List < ActionPair < T >> pairs = new List < ActionPair < T >> ( ) ; public void UpdateQueue ( ) { if ( pairs . Count > 0 ) { if ( pairs [ 0 ] . act != null ) pairs [ 0 ] . act . Invoke ( pairs [ 0 ] . arg ) ; pairs . RemoveAt ( 0 ) ; } } public void AddEntry ( Action < T > act , T arg ) { pairs . Add ( new ActionPair < T > { act = act , arg = arg } ) ; } class ActionPair < U > { public Action < U > act ; public U arg ; } } }
