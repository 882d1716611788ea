// o namespace do jogo RSE, que MenuCampeonato e MenuEscolheCat importam
namespace RSE {
}
