// Namespaces that the game imports but that hold none of the types it uses.
namespace TutorialUI { }
namespace CoinShopUI { }
namespace RewindLib { }
