// Stand-in for the HOTween tweening library: gamesGui names its namespace and calls nothing of it.
namespace Holoville.HOTween {}
