using System ;
using System . Collections . Generic ;
namespace WelviLio . Collections { public class ActionQueue { List < Action > actions = new List < Action > ( ) ; public void UpdateQueue ( ) { if ( actions . Count > 0 ) { if ( actions [ 0 ] != null ) actions [ 0 ] . Invoke ( ) ; actions . RemoveAt ( 0 ) ; } } public void AddEntry ( Action act ) { actions . Add ( act ) ; } } }
