/*
 * Holds private fight state: a fighting flag, a timer, a round count and a status.
 */
namespace Hope.Client.Common
{
    public class FightStateModel
    {
        private bool isFighting;
        private int timer;
        private int round;
        private FightStatusEnum status;       
    }
}
