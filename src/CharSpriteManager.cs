/*
 * Chooses the player's sprite from the three CharPicker flags. It uses listaSprites normally and
 * listaHitSprites while GameController.CharHit shows a hit. Both arrays need eight entries in
 * matching order. AtualizaSprite and AtualizaHit read personagem, which Start fills, so they must
 * not run before Start.
 */
using UnityEngine;

public class CharSpriteManager : MonoBehaviour
{
    public Sprite[] listaSprites;
    public Sprite[] listaHitSprites;
    SpriteRenderer personagem;

    // Start is called before the first frame update
    void Start()
    {
        personagem = GetComponent<SpriteRenderer>();
        AtualizaSprite();
    }

    /// <summary>
    /// The index is 4 when mulher is true, plus 2 when negro is true, plus 1 when gay is false. For
    /// example, negro true with the other two false gives 0 + 2 + 1 = index 3. All eight flag
    /// combinations have a branch, so one sprite is always assigned.
    /// </summary>
    public void AtualizaSprite()
    {
        if (CharPicker.mulher == false && CharPicker.negro == false && CharPicker.gay == false)
        {
            personagem.sprite = listaSprites[1];
        } else if (CharPicker.mulher == false && CharPicker.negro == false && CharPicker.gay == true)
        {
            personagem.sprite = listaSprites[0];
        } else if (CharPicker.mulher == false && CharPicker.negro == true && CharPicker.gay == false)
        {
            personagem.sprite = listaSprites[3];
        } else if (CharPicker.mulher == false && CharPicker.negro == true && CharPicker.gay == true)
        {
            personagem.sprite = listaSprites[2];
        } else if (CharPicker.mulher == true && CharPicker.negro == false && CharPicker.gay == false)
        {
            personagem.sprite = listaSprites[5];
        } else if (CharPicker.mulher == true && CharPicker.negro == false && CharPicker.gay == true)
        {
            personagem.sprite = listaSprites[4];
        } else if (CharPicker.mulher == true && CharPicker.negro == true && CharPicker.gay == false)
        {
            personagem.sprite = listaSprites[7];
        } else if (CharPicker.mulher == true && CharPicker.negro == true && CharPicker.gay == true)
        {
            personagem.sprite = listaSprites[6];
        }
    }

    /// <summary>
    /// Uses the same index rule as AtualizaSprite, so the hit sprite at index k must match the
    /// normal sprite at index k. CharHit calls this and then AtualizaSprite 0.18 s later to restore
    /// the normal look.
    /// </summary>
    public void AtualizaHit()
    {
        if (CharPicker.mulher == false && CharPicker.negro == false && CharPicker.gay == false)
        {
            personagem.sprite = listaHitSprites[1];
        }
        else if (CharPicker.mulher == false && CharPicker.negro == false && CharPicker.gay == true)
        {
            personagem.sprite = listaHitSprites[0];
        }
        else if (CharPicker.mulher == false && CharPicker.negro == true && CharPicker.gay == false)
        {
            personagem.sprite = listaHitSprites[3];
        }
        else if (CharPicker.mulher == false && CharPicker.negro == true && CharPicker.gay == true)
        {
            personagem.sprite = listaHitSprites[2];
        }
        else if (CharPicker.mulher == true && CharPicker.negro == false && CharPicker.gay == false)
        {
            personagem.sprite = listaHitSprites[5];
        }
        else if (CharPicker.mulher == true && CharPicker.negro == false && CharPicker.gay == true)
        {
            personagem.sprite = listaHitSprites[4];
        }
        else if (CharPicker.mulher == true && CharPicker.negro == true && CharPicker.gay == false)
        {
            personagem.sprite = listaHitSprites[7];
        }
        else if (CharPicker.mulher == true && CharPicker.negro == true && CharPicker.gay == true)
        {
            personagem.sprite = listaHitSprites[6];
        }
    }
}
