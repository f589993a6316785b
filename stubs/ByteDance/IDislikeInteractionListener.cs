// Stand-in for the ad SDK: what the player chose in the dislike dialog.
namespace ByteDance.Union
{
    public interface IDislikeInteractionListener
    {
        void OnSelected(int position, string value);

        void OnCancel();

        void OnRefuse();
    }
}
