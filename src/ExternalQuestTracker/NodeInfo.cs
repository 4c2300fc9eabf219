/*
 * Plain data holder with public text fields plus two integer counters, all filled and read
 * elsewhere; it has no methods or logic of its own.
 */
using System.Windows.Forms;
using LogIO;

namespace ExternalQuestTracker
{
public class NodeInfo
{
    public string NodeString;  //for Query
    public string type;
    public string LocID;
    public string ChainName;
    public string JChainName;
    public string numAdvance;
    public string QSubLoc;
    public string QName;
    public string QJName;
    public string Qstatus;
    public string validity;
    public string DateAttempt;
    public string DateFinish;
    public int numValid;
    public int numUnfinished;
  }
}
