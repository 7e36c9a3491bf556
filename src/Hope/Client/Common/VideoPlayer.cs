/*
 * Declares a VideoPlayer class that has no members.
 */
using Hope.Client.Common.OperationModel;

namespace Hope.Client.Common
{
    public class VideoPlayer
    {
    }
}
