using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static pool of slogans drawn during a round, plus the victory and defeat texts. All of it lives
/// for the whole app session and survives scene loads.
/// </summary>
public class ListaPalavras {

    private static List<string> repertorio; //Todas as palavras que podem sair.
    public static int contadorPalavrasUsadas; //Pontuação será igual a esse número * 30.
    public static List<string> frasesVitoria; //Sorteadas caso vitória
    public static List<string> frasesDerrota; // Idem para derrota

    /// <summary>
    /// Zero means every slogan of the round has been drawn.
    /// </summary>
    public static int ItensTotais() //Retorna a quantidade de palavras restantes, para os códigos de letra e nomes auxiliares.
    {
        return repertorio.Count;
    }

    /// <summary>
    /// i must be in [0, Count), otherwise List throws and the counter is not incremented. Removing
    /// the slogan means each one comes out at most once per round.
    /// </summary>
    public static string PescaPalavra(int i) // Retorna a palavra sorteada e a remove do banco. Contador aumenta.
    {
        string frase = repertorio[i];
        repertorio.RemoveAt(i);
        contadorPalavrasUsadas++;
        return frase;
    }

    /// <summary>
    /// Sets the word counter back to 0 and replaces the pool with the base set. This must run
    /// before AdicionarChar, which appends to whatever pool exists, or trait slogans from the
    /// previous round would pile up.
    /// </summary>
    public static void ResetRepertorio() //Reseta o contador e reabastece a lista.
    {
        repertorio = new List<string>
        {
            "PETRALHA TEM QUE MORRER",
            "ESQUERDOPATA",
            "VÁ PARA A VENEZUELA",
            "CORONEL USTRA: HERÓI NACIONAL",
            "MELHOR JAIR SE ACOSTUMANDO",
            "INTERVENÇÃO MILITAR JÁ",
            "#ELESIM",
            "BOLSOMITO",
            "COMUNISTA É TUDO VAGABUNDO",
            "O ERRO É TORTURAR E NÃO MATAR",
            "BANDIDO BOM É BANDIDO MORTO",
            "SE PERDER, É FRAUDE",
            "SÓ VOTO NELE PARA DERROTAR O PT",
            "ESTADO LAICO? SOMOS CRISTÃOS",
        };
        contadorPalavrasUsadas = 0;
    }

    /// <summary>
    /// Reads the CharPicker flags at call time, so call it only after the selection is final. Base
    /// 14 plus 5 per trait, so all three traits give 29 slogans.
    /// </summary>
    public static void AdicionarChar() // Adiciona palavras conforme o char.
    {
        if (CharPicker.mulher)
        {
            repertorio.AddRange(new List<string>()
            {
                "NÃO ESTUPRO PORQUE NÃO MERECE",
                "FRAQUEJEI, NASCEU MENINA",
                "MULHERES DE ESQUERDA DEFECAM NA RUA",
                "SÓ MÃE E AVÓ É FÁBRICA DE DESAJUSTADO",
                "MULHER GANHA MENOS POIS ENGRAVIDA"

            });
        }

        if (CharPicker.negro)
        {
            repertorio.AddRange(new List<string>()
            {
                "AFRODESCENDENTE DE SETE ARROBAS",
                "DÍVIDA HISTÓRICA? NÃO ESCRAVIZEI NINGUÉM",
                "MINORIAS SE CURVAM OU SÃO ESMAGADAS",
                "NÃO VOARIA NUM AVIÃO PILOTADO POR COTISTA",
                "FILHO BEM EDUCADO NÃO NAMORA NEGRA"
            });
        }

        if (CharPicker.gay)
        {
            // The gay variant depends on mulher. Shared lines appear once per round because only
            // one branch runs.
            if (CharPicker.mulher)
            {
                repertorio.AddRange(new List<string>()
                {
                    "SUA MÃE NÃO TE ENSINOU A SER MULHER?",
                    "GAY NÃO É GENTE",
                    "NA FRENTE DOS MEUS FILHOS NÃO!",
                    "HOMOSSEXUALIDADE É FALTA DE PORRADA",
                    "SERIA INCAPAZ DE AMAR UM FILHO GAY",
                });
            }
            else
            {
                repertorio.AddRange(new List<string>()
                {
                    "SEU PAI NÃO TE ENSINOU A SER HOMEM?",
                    "GAY NÃO É GENTE",
                    "DOIS HOMENS SE BEIJANDO? EU BATO",
                    "HOMOSSEXUALIDADE É FALTA DE PORRADA",
                    "SERIA INCAPAZ DE AMAR UM FILHO GAY",
                });
            }

        }
    }

    /// <summary>
    /// Runs once, before first use of the class. The victory and defeat lists are filled only here,
    /// so texts removed from them do not return within a session.
    /// </summary>
    static ListaPalavras() //static constr.
    {
        repertorio = new List<string>()
        {
            "PETRALHA TEM QUE MORRER",
            "ESQUERDOPATA",
            "VÁ PARA A VENEZUELA",
            "CORONEL USTRA: HERÓI NACIONAL",
            "MELHOR JAIR SE ACOSTUMANDO",
            "INTERVENÇÃO MILITAR JÁ",
            "#ELESIM",
            "BOLSOMITO",
            "COMUNISTA É TUDO VAGABUNDO",
            "O ERRO É TORTURAR E NÃO MATAR",
            "BANDIDO BOM É BANDIDO MORTO",
            "SE PERDER, É FRAUDE",
            "MEU VOTO É ANTI-PT",
            "ESTADO LAICO? SOMOS CRISTÃOS",
        };

        frasesVitoria = new List<string>()
        {
            "Parabéns! Parece que você tem o mínimo de bom-senso, altruísmo e noção das coisas da vida! (Raridades hoje em dia!)",
            "Hoje aprendemos que a solução para a violência NÃO é a legalização das armas!\nQuem podia imaginar?!",
        };

        frasesDerrota = new List<string>()
        {
            "Você perdeu completamente a cabeça. Postou textão no facebook e deletou 70% da lista de \"amigos\".",
            "Discernimento nenhum! Precisava arranjar briga com a senhorinha que vestia a camisa do Brasil na fila do mercado?",
        };

        contadorPalavrasUsadas = 0;
    }

}
