// The build's scene numbers, as the other scripts load the same scenes.
public enum Scenes
{
	CharacterSelection = 2,
	Ecommerce = 7,
	Character1 = 8
}
