using UnityEngine;

/// <summary>
/// Plain class, not a MonoBehaviour. The owner must call Movimentar each frame to advance the
/// phrase.
/// </summary>
public class Movimento {

    private float velocidade = 1.2f; // Valores que afetam a velocidade da frase movendo-se, voando pra tela.
    private float acc = 1.8f;
    private float velocidadeMaxima = 12f;
    private float velocidadeFinal; //Velocidade calculada, auxilia com o próximo valor.
    private const float FADEIN = 0.6f; // Valor de referência para começar o fade-in.
    private int direcaoPalavra; // Deve ser 1 (direita) ou -1(esquerda). Deixa a frase para esquerda ou direita, dependendo do lado do alvo.

    private Transform alvo;
    private Vector2 alvoPos; //Alvo é o target, alvoPos é a posição do target.
    private Rigidbody2D rb; //Rigidbody da frase em deslocamento.
    private Vector2 posFinal; //Posição futura da frase/rigidbody.

    private TextMesh texto;

    public Movimento(float vel, Rigidbody2D r, Transform a, TextMesh t)
    {
        rb = r;
        alvo = a;
        alvoPos = alvo.position;
        texto = t;

        // vel replaces the default cap. velocidade and acc stay fixed.
        velocidadeMaxima = vel;

        // The anchor goes on the side facing the target, so the text trails behind its leading
        // end.
        if (rb.position.x <= alvo.position.x)
        {
            texto.anchor = TextAnchor.MiddleRight;
            rb.transform.right = Vector2.MoveTowards(alvoPos, rb.position, -1);
        }
        else
        {
            texto.anchor = TextAnchor.MiddleLeft;
            rb.transform.right = Vector2.MoveTowards(rb.position, alvo.position, 1);
        }

    }

    public void PreFincar() // Frase chega antes do alvo, QTE para fincar.
    {
        // A negative distance moves 0.08 units away from the target, as a recoil before the stab.
        posFinal = Vector2.MoveTowards(rb.position, alvo.position, -0.08f);
        rb.MovePosition(posFinal);
    }

    public void Fincar() // Fincando a espada!
    {
        rb.transform.Rotate(0, 0, Random.Range(-5, 5)); //Inserindo mais dinamica
        // MoveTowards never overshoots, so a distance of 10 lands on the target in one step when
        // it is within range.
        posFinal = Vector2.MoveTowards(rb.position, alvo.position, 10); // Movimentando para a posição final.

        rb.MovePosition(posFinal);
    }

    public void Movimentar() //Usa um fator aceleracao, igual a 'velocidade*(aceleracao/100)', e a soma a velocidade final do objeto. A velocidade final e a posicao da frase é igual a Rigidbody.
    {
        // Each call adds 1.2 * 0.018 = 0.0216. With a cap of 12 that takes about 556 calls, so the
        // ramp is counted in frames, not seconds.
        velocidadeFinal += velocidade * (acc / 100);
        if (velocidadeFinal > velocidadeMaxima)
        {
            velocidadeFinal = velocidadeMaxima;
        }

        posFinal = Vector2.MoveTowards(rb.position, alvo.position, velocidadeFinal * Time.deltaTime);

        rb.MovePosition(posFinal);
    }

}
