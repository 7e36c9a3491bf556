/*
 * Holds four integer points for a player: HP, MP, AP and SP.
 */
namespace Hope.Client.Common.OperationModel
{
    public class PlayerPointInfo
    {
        public int Hp { get; set; }
        public int Mp { get; set; }
        public int Ap { get; set; }
        public int Sp { get; set; }
    }
}
