/*
 * Holds a fixed table of localized game text as one lazily created shared instance. Each row pairs
 * a key with the same line written out in one language order. The private constructor fills Rows
 * once, in exactly the order of the rowIds enumeration, so a row's list index equals its enum
 * value. rowNames repeats that order as strings. Lookups either cast a rowIds value straight to a
 * list index, or first parse a key string into a rowIds value. When parsing fails they log to the
 * Unity console and return null, so a new row must go in at the same position in the constructor,
 * rowNames and rowIds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    /// <summary>
    /// This is an automatically generated class.
    /// Please do not make changes; they will be overwritten.
    /// </summary>
    public sealed class Game : IGoogle2uDB
    {
        // A helper class to implement a thread-safe singleton.
        private class NestedGame
        {
            /// <summary>
            /// Built by NestedGame's type initializer, which the runtime runs once, on first
            /// access, under its own lock. Concurrent first calls to Instance therefore all get the
            /// same object. The private constructor finishes adding every row before this field is
            /// assigned, so no caller can see a half-filled Rows list.
            /// </summary>
            internal static readonly Game instance = new Game();

            // An explicit static constructor to initialize the singleton.
            static NestedGame() {}
        }

        /// <summary>
        /// Every read goes through NestedGame, so the table is built on the first read of Instance.
        /// The explicit static constructor in NestedGame stops the runtime from running that
        /// initializer earlier.
        /// </summary>
        public static Game Instance { get { return NestedGame.instance; } }

        /// <summary>
        /// Private, so the only instance is the one NestedGame creates. Rows already holds an empty
        /// list here because field initializers run before the constructor body. Each Add appends
        /// at the next index, so the Nth call below becomes index N-1 and must line up with the Nth
        /// rowIds member. Each call passes the key first and then the texts. The text columns run
        /// English, Spanish, French, Portuguese, Russian, three Chinese columns, Japanese, German,
        /// Italian, Korean, Thai, Malay.
        /// </summary>
        private Game()
        {
            // First Add, so this is index 0, the value rowIds.Tutorial_Shed_1 casts to.
            // GetRow("Tutorial_Shed_1") parses the key to that member and returns this row.
            Rows.Add(new GameRow("Tutorial_Shed_1", "Ugh, where am I? What is this place?", "Ugh, ¿dónde estoy? ¿Qué es este lugar?", "Où suis-je ? Quel est cet endroit ?", "Ugh! Onde vim parar? Que lugar é esse?", "Уф, где я? Что это за место?", "呃，我在哪里？这是什么地方？", "呃，我在哪裡？這是什麼地方？", "哎，我在哪裡？這是什麼地方？", "あれ？ ここはどこ？ ここって何なの？", "Huch, wo bin ich? Was ist dieser Ort?", "Ugh, dove sono? Che posto è questo?", "앗, 내가 왜 여기 있는 거지? 여기는 어딜까?", "เอ่อ ฉันอยู่ที่ไหน? ที่นี่ที่ไหนกัน?", "Aduh, di mana saya? Tempat apakah ini?"));
            // Index 1. The English, Spanish and Portuguese columns carry identical text. The
            // double quotes are written as \" escapes so they stay inside the C# literal instead
            // of ending it.
            Rows.Add(new GameRow("Tutorial_Shed_2", "Hola uhhh... \"Guapo\".", "Hola uhhh... \"Guapo\".", "Salut, euh... \"Guapo\".", "Hola uhhh... \"Guapo\".", "Привет, э... Гуапо.", "你好，嗯……“瓜波”。", "你好啊……「瓜普」。", "哈囉，唔……「瓜寶」。", "こんにちは。ううう... 「イケメン」くん。", "Hola, äh ... \"Guapo\".", "Ciao ehm... \"Guapo\".", "안녕, 음... \"구아포\"", "โฮล่า เอ่อ...\"ควาโป\"", "Helo uhhh... \"Guapo\"."));
            // Index 2. Apostrophes, as in the French column, need no escape in a double-quoted C#
            // literal; only double quotes and backslashes do.
            Rows.Add(new GameRow("Tutorial_Shed_3", "Can you help me get out of here?", "¿Me puedes ayudar a salir de aquí?", "Peux-tu m'aider à sortir d'ici ?", "Me ajuda a sair daqui?", "Можешь помочь мне выбраться?", "你能帮我离开这里吗？", "你能幫我離開這裡嗎？", "你能幫我離開這裡嗎？", "ここから出たいんだ。助けてくれない？", "Kannst du mir helfen, von hier wegzukommen?", "Puoi aiutarmi a uscire da qui?", "여기서 나갈 수 있게 도와주겠니?", "เธอช่วยฉันออกไปจากที่นี่ได้ไหม?", "Bolehkah awak tolong keluarkan saya dari sini?"));
            // Index 3, the value of rowIds.Tutorial_Shed_4. Exclamation and question marks in any
            // column are plain characters and have no meaning to the lookup code.
            Rows.Add(new GameRow("Tutorial_Shed_4", "Wait... What just happened?!", "Espera... ¿Qué acaba de pasar?", "Mais... que s'est-il passé ?!", "Espera... o que aconteceu agora?", "Подожди... Что только что произошло?", "等一下……刚刚发生了什么？", "等等……剛才發生了什麼事？", "等一下……剛剛發生了什麼？！", "ちょっと待って... 今のはいったい?!", "Moment ... Was ist gerade passiert?!", "Un attimo... Cos'è successo?!", "잠깐만... 무슨 일이지?!", "รอเดี๋ยว ... นี่เกิดอะไรขึ้น!?", "Tunggu... Apakah yang telah berlaku?!"));
            // Index 4. Inside the literals, \" produces a literal double quote. The Russian and
            // Chinese columns use their own quotation characters instead, and those need no
            // escaping.
            Rows.Add(new GameRow("Tutorial_Shed_5", "OMG! That \"special ability\" is amazing! Can you do it again?", "¡Wow! Esa \"habilidad especial\" es increíble. ¿Lo puedes hacer de nuevo?", "OUAH ! Cette \"capacité spéciale\" est géniale ! Peux-tu le refaire ?", "UAU! Essa \"habilidade especial\" é incrível! Faz de novo?", "Ого! Эта «особая способность» просто потрясающая! Можешь повторить?", "天啊！这项“特殊能力”太惊人了！可以再来一次吗？", "天啊！那招「特殊能力」真驚人！你能再示範一次嗎？", "我的天！這種「特殊能力」真是驚人！你可以再做一次嗎？", "うわぁ！ 「特殊能力」最高！ もう1回やってみてくれる？", "OMG! Diese \"Spezialfähigkeit\" ist fantastisch! Kannst du das noch mal machen?", "Santo cielo! Quella \"abilità speciale\" è fantastica! Puoi farlo di nuovo?", "맙소사! 이 \"특별한 능력\"은 정말 놀랍네! 다시 한번 보여줄래?", "โอ้พระเจ้า! \"ความสามารถพิเศษ\" นั่นเจ๋งชะมัด! ทำอีกทีได้ไหม?", "Ya Tuhan! \"Kebolehan istimewa\" itu benar-benar mengagumkan! Bolehkah awak lakukan sekali lagi?"));
            // Index 5. The lookup methods only ever see the key and the position, so the length of
            // a text never affects which row a key returns.
            Rows.Add(new GameRow("Tutorial_Shed_6", "Alright, you can actually help me! Can you bring something that would get us out?", "Bien, entonces sí me puedes ayudar. ¿Puedes traer algo que nos saque de aquí?", "Bien, tu peux vraiment m'aider ! Peux-tu rapporter un objet utile pour nous faire sortir ?", "Legal, você pode mesmo me ajudar. Que tal trazer alguma coisa para nos libertar?", "Ладно, на самом деле ты можешь мне помочь! Принесешь что-нибудь, что поможет нам выбраться?", "太好了，你确实可以帮助到我！你可以拿回来一些能帮助我们离开这里的东西吗？", "好，你真的能幫我！你能帶一些能幫我們出去的東西過來嗎？", "好，你應該可以幫助我！你能帶一些東西回來，幫我們逃出去嗎？", "わかった。本当に助けてくれるんだね！ここから出るのに使えるようなものを持ってきてくれる？", "Gut, du kannst mir wirklich helfen! Kannst du etwas bringen, das uns hier weg hilft?", "Va bene, puoi aiutarmi davvero! Puoi portarmi qualcosa che possa farci uscire da qui?", "좋아, 진짜 날 도와줄 수 있겠어! 우리가 여기서 나가는 데 도움이 될 물건을 찾아주겠니?", "เอาล่ะ เธอช่วยฉันได้จริง ๆ ! เธอมีอะไรพอจะพาเราไปจากที่นี่ได้ไหม?", "Baiklah, awak sebenarnya boleh tolong saya! Bolehkah awak bawa sesuatu yang boleh mengeluarkan kita?"));
            // Index 6. Nothing in this file reads the wording of a row. Changing a translation
            // here never changes which row a key or enum value returns.
            Rows.Add(new GameRow("Tutorial_Shed_7", "Thanks, I guess... I was thinking something useful, like a key for that lock.", "Gracias, supongo... Estaba pensando algo más útil, como una llave para ese candado.", "Merci, je crois... Je pensais plus à un truc utile, comme une clé pour ce cadenas.", "Obrigado... por nada. Preferia que fosse algo útil, como a chave da fechadura.", "Спасибо, я думаю, что нужно... что-то полезное, ключ от этого замка например.", "我该说谢谢吗……其实是在想有什么有用的东西，比如打开那把锁的钥匙。", "呃，謝謝……我其實是想要比較有用的東西，像是那把鎖的鑰匙。", "謝謝，嗯……我其實是想找比較有用的東西，像是那把鎖的鑰匙。", "ええと、ありがとう... 何か役に立つものを想像してたんだけど。鍵穴に合う鍵とか。", "Äh, danke. Ich dachte eher an etwas Nützliches wie einen Schlüssel für dieses Schloss.", "Grazie, immagino... Stavo pensando a qualcosa di utile, tipo una chiave per quel lucchetto.", "고마워. 근데 사실... 저 자물쇠 열쇠 같은 걸 생각했는데 말이지.", "ขอบใจนะ ฉันว่า...ฉันกำลังคิดถึงของที่น่าจะใช้ได้ อย่างลูกกุญแจสำหรับล็อกนั้น", "Terima kasih sajalah ... Saya sedang fikirkan sesuatu yang berguna, seperti anak kunci untuk membuka kunci itu."));
            // Index 7. Capital letters inside the text, as in the English column, are part of the
            // displayed string and are unrelated to key matching. Only the key in the first
            // argument is compared.
            Rows.Add(new GameRow("Tutorial_Shed_8", "A key! We need a KEY!!! Go fetch boy!", "¡Una llave! ¡Necesitamos una llave! ¡Ve a buscar!", "Une clé ! Il nous faut une CLÉ ! Va chercher !", "Uma chave! Precisamos de uma CHAVE! Vai buscar, totó!", "Ключ! Нам нужен КЛЮЧ! Взять!", "钥匙！我们需要钥匙！好孩子，去找吧！", "鑰匙！我們需要一把鑰匙！！！去拿來吧，孩子！", "一把鑰匙！我們需要鑰匙！！去取吧乖乖！", "鍵！ 鍵が必要なんだよ!!! 取ってきて！", "Ein Schlüssel! Wir brauchen einen Schlüssel!!! Los, hol ihn schon!", "Una chiave! Ci serve una CHIAVE! Vai a prenderla!", "열쇠! 열쇠가 필요하다고!!! 자, 열쇠를 가져오라고, 멍멍아!", "กุญแจ! เราต้องมีกุญแจ!!! ไปคาบมา!", "Anak kunci! Kita perlukan ANAK KUNCI!!! Ayuh, pergi ambil!"));
            // Index 8, one of the longer rows. Every text in a row travels to GameRow as a
            // separate argument, so adding or dropping one shifts every later column out of its
            // language slot.
            Rows.Add(new GameRow("Tutorial_Shed_9", "Oops... Sorry. Kinda forgot you're not a dog. It won't happen again. How can I make you happy?", "Ups, perdón. Por un momento olvidé que no eras un perro. ¿Cómo te puedo contentar?", "Oups, pardon. C'est vrai que tu n'es pas un chien. Ça n'arrivera plus. Que puis-je faire pour te rendre heureux ?", "Opa... me desculpe, esqueci que você não é um cachorro. Isso não se repetirá. Como posso compensar?", "Упс... Прости. Конечно, ты же не собака. Этого не повторится. Как я могу тебя порадовать?", "哎呀……抱歉。我忘记了，你并不是狗狗。我不会再这样了。我该怎么做才能让你开心呢？", "哎呀……對不起。差點忘了你不是狗。這事不會再發生了。我該如何才能讓你開心？", "哎呀，對不起。我忘記你不是狗。我不會再這麼做了。怎樣才能讓你開心起來？", "あっ... ごめん。犬じゃないんだってことを忘れてた。もう、こんなことしないよ。どうすれば機嫌を直してくれる？", "Ups ... Tut mir leid, habe vergessen, dass du kein Hund bist. Kommt nie wieder vor. Wie kann ich dir eine Freude machen?", "Ops, scusa. Dimenticavo che non sei un cane. Non succederà più. Come posso farti felice?", "이런... 미안. 개가 아니란 걸 깜빡했네. 이런 실수는 또 없을 거야. 어떻게 해야 기분이 풀리겠어?", "อ๊ะ ... ขอโทษ ลืมไปว่าเธอไม่ใช่น้องหมา มันจะไม่เกิดขึ้นอีก ฉันจะทำให้เธอมีความสุขได้ไงเนี่ย?", "Alamak... Maaf. Terlupa awak bukan anjing. Ia tak akan berlaku lagi. Bagaimana saya boleh menggembirakan awak?"));
            // Index 9, the last Shed row. Tutorial_Shed_10 follows Tutorial_Shed_9 in rowIds too,
            // so the numeric suffixes follow declaration order. Under plain string sorting, _10
            // would come before _2.
            Rows.Add(new GameRow("Tutorial_Shed_10", "That's it! We can finally get out of here!", "¡Eso! Por fin podremos salir de aquí.", "Voilà ! Nous pouvons enfin sortir d'ici !", "É isso! Finalmente vamos sair daqui!", "Вот он! Наконец-то мы можем выбраться отсюда!", "就是这样！我们终于可以离开这里了！", "就是這個！我們終於可以離開這裡了！", "就是這樣！我們終於可以離開這裡了！", "やった！ これでここから出られる！", "Das ist es! Wir können endlich hier weg!", "Bene! Finalmente possiamo uscire da qui!", "이거야! 드디어 여기서 나갈 수 있겠어!", "นั่นแหละ! ในที่สุดเราก็ออกไปจากที่นี่ได้!", "Itulah caranya! Akhirnya kita boleh keluar dari sini!"));
            // Index 10, the value of rowIds.Tutorial_Patio_1. The Patio group fills indexes 10 to
            // 19.
            Rows.Add(new GameRow("Tutorial_Patio_1", "We're out of that place. But I still don't know where we are.", "Ya estamos afuera pero aún no sé en qué lugar estamos.", "Nous sommes sortis, mais je ne sais toujours pas où nous sommes.", "Saímos de lá, mas ainda não descobri onde estamos.", "Мы выбрались из этого места. Но я все равно не знаю, где мы.", "我们离开那个地方了。但我仍然不知道我们身在何处。", "我們已經離開那地方了。但我仍然不知道身處何處。", "我們出來了。但我還是不知道這是哪裡。", "あそこからは出られたけど、ここがどこなのか、わからないのは同じだね。", "Wir sind weg von diesem Ort. Aber ich weiß immer noch nicht, wo wir sind.", "Siamo usciti da quel posto, ma non so ancora dove ci troviamo.", "밖으로 나오긴 했지만, 아직도 여기가 어딘지 모르겠어.", "เราออกมาจากที่นั่นแล้ว แต่ฉันก็ยังไม่รู้ว่าเราอยู่ที่ไหน", "Kita berjaya keluar dari tempat itu. Tetapi kita masih tidak tahu di mana kita berada."));
            // Index 11. The escaped quotes are absent here, but the question marks in the Chinese
            // and Japanese columns are full-width characters and sit in the literal as they are.
            Rows.Add(new GameRow("Tutorial_Patio_2", "Wait... Where are you Guapo? Are you hiding in that box?", "Espera... ¿Dónde estás Guapo? ¿Estás escondido en esa caja?", "Mais... Guapo, où es-tu ? Tu te caches dans cette boîte ?", "Espera... cadê você, Guapo? Se escondeu nessa caixa?", "Подожди... Где ты, Гуапо? Прячешься в этой коробке?", "等一下……瓜波，你在哪里？藏在那个箱子里了吗？", "等等……瓜普你在哪？你躲在箱子裡嗎？", "等一下……瓜寶你在哪裡？你藏在那個箱裡嗎？", "あれ... イケメン、どこ行ったの？ あの箱に隠れちゃった？", "Moment ... Wo bist du, Guapo? Versteckst du dich in dieser Kiste?", "Un attimo... Dove sei, Guapo? Sei nascosto in quella scatola?", "잠깐... 어디 있어, 구아포? 상자에 숨어있는 건가?", "รอแป๊บ... เธออยู่ไหน ควาโป? ซ่อนอยู่ในกล่องนั้นหรือเปล่า?", "Tunggu... Di mana awak Guapo? Adakah awak bersembunyi di dalam kotak itu?"));
            // Index 12. The English text ends mid-sentence with no punctuation. The Spanish,
            // French, Portuguese, Russian, first Chinese, German and Italian columns end in a
            // space, while the second Chinese column holds only the final clause.
            Rows.Add(new GameRow("Tutorial_Patio_3", "Ah, you are not Guapo... I'm going to call you", "Ah, tú no eres Guapo... Te voy a llamar ", "Ah, tu n'es pas Guapo... Je vais t'appeler ", "Ah, você não é o Guapo... vou te chamar de ", "Ой, ты не Гуапо... Я назову тебя ", "啊，你不是瓜波……我要叫你 ", "我要叫你", "啊，你不是瓜寶……我要叫你", "あ、イケメンじゃなかったんだね... こう呼ぶことにするよ：", "Ah, du bist nicht Guapo ... Ich nenne dich ", "Ah, tu non sei Guapo... Ti chiamerò ", "아, 구아포가 아니잖아... 널 이렇게 부르면 될까?", "อ้าว เธอไม่ใช่ควาโป... ฉันจะเรียกเธอว่า", "Ah, awak bukan Guapo... Saya akan memanggil awak"));
            // Index 13. The escaped quotes in most columns and the «» and “” marks in others all
            // end up as ordinary characters in the stored string.
            Rows.Add(new GameRow("Tutorial_Patio_4", "Maybe that house has some answers. Are you \"special\" like Guapo? Let's try to get inside.", "Tal vez esa casa tenga algunas respuestas. ¿Eres \"especial\" como Guapo? Tratemos de entrar.", "Cette maison va peut-être m'aider. Es-tu \"spécial\" comme Guapo ? Essayons d'entrer.", "Talvez haja respostas naquela casa. Você é \"especial\", como Guapo? Vamos tentar entrar.", "Может быть, в этом доме есть ответы. У тебя тоже «способность», как и у Гуапо? Давай попробуем проникнуть внутрь.", "那间房子里也许会有些线索。你像瓜波一样拥有“特殊能力”吗？让我们试试进到里面。", "或許這間房子有答案。你跟瓜普一樣「特別」嗎？我們試著進去吧。", "也許這間屋裡會有答案。你也和瓜寶一樣「特殊」嗎？我們試著進去看看。", "あの家に答えが隠されているのかもしれない。キミもイケメンみたいに「特別」なの？ 中に入ってみよう。", "Vielleicht hält dieses Haus Antworten bereit. Bist du \"besonders\" wie Guapo? Versuchen wir, hineinzukommen.", "Forse in quella casa c'è qualche risposta. Sei \"speciale\" come Guapo? Proviamo a entrare.", "이 집에 어떤 실마리가 있을지 몰라. 너도 구아포처럼 \"특별\"한 거야? 안으로 들어가 보자.", "บางทีบ้านหลังนั้นอาจมีคำตอบ เธอ \"พิเศษ\" เหมือนควาโปหรือเปล่า? ลองเข้าไปข้างในสิ", "Mungkin ada jawapan di rumah itu. Adakah awak \"istimewa\" seperti Guapo? Marilah kita cuba masuk ke dalam."));
            // Index 14. The English column writes its closing marks with the ” character rather
            // than an escaped ASCII quote, so no backslash is needed there.
            Rows.Add(new GameRow("Tutorial_Patio_5", "Awesome, you have the ”ability” too!", "¡Bien, tú también tienes esa \"habilidad\"!", "Génial, toi aussi tu as cette \"capacité\" !", "Que incrível, você também tem a \"habilidade\"!", "Великолепно, у тебя тоже есть «способность»!", "太好了，你也有“特殊能力”！", "太棒了，你也有這種「能力」！", "真棒，你也有「特殊能力」！", "すごい、キミにも「能力」があるんだね！", "Super, du hast auch die \"Fähigkeit\"!", "Fantastico, anche tu hai quella... \"abilità\"!", "멋져, 너도 \"능력\"이 있구나!", "แจ่มแมว เธอมี \"ความสามารถ\" ด้วย!", "Hebat sekali, awak juga ada ”kebolehan” itu!"));
            // Index 15. The Spanish column ends with a trailing space that the other columns lack.
            // Whitespace inside these literals is kept exactly as written.
            Rows.Add(new GameRow("Tutorial_Patio_6", "Hmmm... Not quite. We need something to open that door.", "Hmmmm, eso no. Necesitamos algo para abrir esa puerta. ", "Hmm... Il nous faut quelque chose pour ouvrir cette porte.", "Hmmm... não é bem isso... precisamos de algo para abrir a porta.", "Хм... Не совсем. Нам нужно что-то, чтобы открыть эту дверь.", "嗯……不太行。我们需要一样东西来打开那扇门。", "嗯……不太行。我們需要一些東西將門打開。", "嗯……不太對。我們需要可以打開那扇門的東西。", "うーん... ちょっと足りないかな。あのドアを開けるものが必要なんだ。", "Hmmm ... Nicht ganz. Wir brauchen etwas, um die Tür zu öffnen.", "Mmm... Non proprio. Ci serve qualcosa con cui aprire quella porta.", "흠... 근데 이건 아니야. 저 문을 열 뭔가가 필요해.", "อืม ... อาจไม่ใช่ เราต้องการอะไรบางอย่างเพื่อเปิดประตูนั้น", "Hmmm... Taklah sangat. Kita perlukan sesuatu untuk membuka pintu itu."));
            // Index 16. Most columns open with a verb or a lowercase word and no subject, so each
            // text is the tail of a sentence. The Korean column names its subject.
            Rows.Add(new GameRow("Tutorial_Patio_7", "is taking too long. Maybe this bell will call it back.", "se está tardando mucho. Tal vez esta campana lo llame de vuelta.", "prend trop de temps. Cette cloche le fera peut-être revenir.", "está demorando demais. Talvez esse sino apresse a volta.", "задерживается. Может быть, позвать с помощью этого колокольчика?", "好久都没回来。这个铃也许可以将它召回。", "花的時間太長了。也許這個鈴鐺能叫牠回來。", "怎麼這麼慢。或許這個鈴鐺可以把牠叫回來。", "がなかなか帰ってこない。このベルで呼び戻せるかも。", "braucht zu lange. Vielleicht kann diese Glocke helfen.", "ci sta mettendo troppo. Forse, sentendo questa campanella, tornerà.", "고양이가 너무 오래 걸리네. 이 종으로 부를 수 있을지도 몰라.", "ใช้เวลานานเกินไป บางทีระฆังนี้จะเรียกกลับมาได้", "masa yang diambil terlalu lama. Mungkin loceng ini akan memanggilnya kembali."));
            // Index 17, rowIds.Tutorial_Patio_8.
            Rows.Add(new GameRow("Tutorial_Patio_8", "Is this food for you? Alright, I'll feed you. But after, you have to help me get inside.", "¿Esta comida es para ti? Bien, te alimentaré. Pero después me tienes que ayudar a entrar.", "Cette nourriture est pour toi ? Bien, je vais t'en donner, mais après, tu m'aideras à entrer.", "Essa comida é para você? Tá bom, vou te alimentar. Mas depois você me ajuda a entrar.", "Эта еда для тебя? Хорошо, я тебя покормлю. Но потом тебе придется помочь мне войти.", "这是给你的食物吗？好，我会喂你。但是，喂完后，你必须帮我进到里面。", "這是你的食物嗎？好吧，我會餵你。但你必須幫我進到裡面。", "這是你的食物嗎？好吧，我會餵你。但是之後你一定要幫我進去。", "これがキミのごはん？ わかった。あげるよ。でもそのあとで、中に入るのを手伝ってね。", "Ist dieses Essen für dich? Also gut, ich füttere dich. Aber danach hilfst du mir, hineinzukommen.", "Questo cibo è per te? Va bene, ti darò da mangiare. Dopo, però, devi aiutarmi a entrare.", "네 음식이야? 좋아, 먹여줄게. 하지만 그 다음에는 내가 안에 들어가는 걸 도와줘야 해.", "นี่คืออาหารของเธอใช่ไหม? เอาล่ะ ฉันจะให้เธอ แต่หลังจากนี้เธอต้องช่วยฉันเข้าไปข้างในนะ", "Ini makanan untuk awak? Baiklah, saya bagi awak makan. Tapi, lepas itu awak kena tolong saya masuk ke dalam."));
            // Index 18. The English column uses the ’ character, not the ASCII apostrophe; C#
            // treats both as plain text inside a double-quoted literal.
            Rows.Add(new GameRow("Tutorial_Patio_9", "That’s it! Now let's see what’s inside the house.", "¡Perfecto! Veamos que hay dentro.", "Et voilà ! Voyons ce qui se trouve dans cette maison.", "Isso aí! Agora vejamos o que tem dentro da casa.", "Готово! Теперь давай посмотрим, что в доме.", "就是这样！现在，让我们看看房子里有什么。", "就是這樣！現在讓我們看看房子裡面有什麼。", "就是這樣！現在我們看看房子裡面有什麼。", "やった！ じゃあ家の中を見てみよう。", "Das ist es! Dann wollen wir mal sehen, was im Haus ist.", "Bene! Ora vediamo cosa c'è dentro alla casa.", "좋아! 이제 집안을 살펴보자.", "นั่นแหละ! ทีนี้มาดูซิว่ามีอะไรอยู่ในบ้าน", "Bagus! Sekarang mari kita lihat apa ada di dalam rumah ini."));
            // Index 19, the last Patio row. Tutorial_Patio_10 follows Tutorial_Patio_9 in rowIds
            // as well, matching this position.
            Rows.Add(new GameRow("Tutorial_Patio_10", "I wonder where you go with those portals...", "Me pregunto a dónde vas con esos portales...", "Je me demande où mènent ces portails...", "Para onde será que esses portais te levam?", "Интересно, куда ведут эти порталы...", "我想知道这些入口通往哪里……", "我想知道你穿過傳送門以後都去哪裡了……", "不知道你從那些入口都去哪裡了……", "このポータルでどこに行けるんだろう...", "Ich frage mich, wohin diese Portale führen ...", "Mi chiedo dove tu vada con quei portali...", "이 포탈이 어디로 연결된 건지 궁금하네...", "สงสัยจังว่าประตูพวกนั้นพาไปไหนได้บ้าง...", "Ke mana agaknya portal ini membawa kita..."));
            // Index 20, first of the Lobby rows. The English text ends with a trailing space.
            Rows.Add(new GameRow("Tutorial_Lobby_1", "Guapo, there you are! Is that for me?! ", "¡Guapo, ahí estás! ¿Eso es para mí?", "Guapo, te voilà ! C'est pour moi ?!", "Guapo, te encontrei! Isso é pra mim?", "Гуапо, вот ты где! Это для меня?", "瓜波，你在这儿！这是给我的吗？", "瓜普，你來了！這是要給我的嗎？！", "瓜寶，你在這裡！那是給我的嗎？！", "イケメン、ここにいたんだね！ それ、くれるの?!", "Guapo, da bist du ja! Ist das für mich?!", "Guapo, eccoti lì! È per me?!", "구아포, 여기 있었구나! 나한테 주는 거야?!", "ควาโป อยู่นั่นเอง! นี่ให้ฉันเหรอ?!", "Guapo, awak di sini! Adakah itu untuk saya?!"));
            // Index 21. The English, French, Russian, German and Malay columns mix capitals inside
            // words. This is part of the text and does not touch the key.
            Rows.Add(new GameRow("Tutorial_Lobby_2", "Hmmm... I guess I'm now the hoME OWner. ", "Hmmmm, supongo que ahora soy el dueño de esta casa.", "Hmm... Cela fait de moi le pRRRopriétaire des lieux.", "Hmmmm… acho que agora o lugar é meu.", "Хм... Полагаю, дом теперь МЯУой.", "嗯……我想我现在是房间的主人了。", "嗯……我想我現在是這間屋子的主人了。", "嗯……我想我現在是屋主了。", "なるほど... これで家の持ち主になったってことかな。", "Hmmm ... Ich schätze, das Haus gehört jetzt MIAU.", "Mmm... Immagino di essere il padrone di casa, ora.", "흠... 지금 내가 집주인이 된 것 같네.", "อืมม... ทีนี้ฉันก็เป็นเจ้าของบ้านแล้วสิ", "Hmmm... Saya rasa saya PEmilik Rumah sekarang."));
            // Index 22, rowIds.Tutorial_Lobby_3, which the next row follows directly.
            Rows.Add(new GameRow("Tutorial_Lobby_3", "This album is pretty empty. I'm going to record all our adventures!", "Este álbum está muy vacío. Voy a usarlo para guardar nuestras aventuras.", "Cet album est plutôt vide. Je vais y archiver toutes nos aventures !", "Este álbum está vazio. Vou registar todas as nossas aventuras!", "Этот альбом совсем пустой. Я запишу все наши приключения!", "这本相册太空了。我要记录下我们的全部冒险！", "這本相簿很空。我要用它來記錄所有的冒險！", "這本相冊幾乎都是空白的。我要記錄下我們所有的冒險！", "このアルバムはほとんど空っぽだね。ここに冒険を全部記録していこう！", "Dieses Album ist ziemlich leer. Ich werde all unsere Abenteuer festhalten!", "Quest'album è vuoto. Registrerò tutte le nostre avventure!", "이 사진첩은 많이 비었네. 우리 모험을 모두 기록으로 남겨야겠어!", "อัลบั้มนี้ว่างเปล่า ฉันจะใช้บันทึกการผจญภัยของเราทั้งหมด!", "Album ini agak kosong. Saya akan mengabadikan semua pengembaraan kita!"));
            // Index 23. There is no Tutorial_Lobby_4 row or enum member, so Tutorial_Lobby_5 takes
            // the slot right after Tutorial_Lobby_3. Inserting a Lobby_4 row here without a
            // matching member at the same spot in rowIds would shift the rows. Every later lookup
            // would then return the row just before the one requested; for example,
            // Tutorial_Lobby_5 (23) would get the new row.
            Rows.Add(new GameRow("Tutorial_Lobby_5", "This house is HUGE and EMPTY! Do you wanna help me fill it with your \"special ability\"?", "Esta casa está muy vacía. ¿Me quieren ayudar a llenarla con su \"habilidad especial\"?", "Cette maison est IMMENSE et VIDE ! Peux-tu m'aider à la remplir grâce à ta \"capacité spéciale\" ?", "Essa casa é IMENSA e está VAZIA! Me ajuda a enchê-la com sua \"habilidade especial\"?", "Этот дом ОГРОМНЫЙ и ПУСТОЙ! Хочешь помочь мне наполнить его, используя твою «особую способность»?", "这个房子又大又空！你愿意使用你的“特殊能力”帮我填满这个房子吗？", "這間房子又大又空！你想用你的「特殊能力」讓它裝滿東西嗎？", "這棟房屋真巨大，而且好空！你想用你的「特殊能力」幫我把屋裡裝滿東西嗎？", "この家は大きくて、空っぽだね！ 「特殊能力」で、家の中をいっぱいにするのを手伝ってくれる？", "Dieses Haus ist RIESIG und LEER! Hilfst du mir, es mit deiner \"Spezialfähigkeit\" zu füllen?", "Questa casa è ENORME e VUOTA! Mi aiuti a riempirla con la tua \"abilità speciale\"?", "집이 정말 넓은데 비었네! 네 \"특별한 능력\"으로 이 집을 채우는 걸 도와줄래?", "บ้านหลังนี้ใหญ่โตแถมว่างเปล่า! อยากช่วยฉันเติมบ้านให้เต็มด้วย \"ความสามารถพิเศษ\" ของเธอไหม?", "Rumah ini BESAR dan KOSONG! Awak ingin bantu saya mengisinya dengan \"kebolehan istimewa\" awak?"));
            // Index 24. The English, Spanish and Russian columns address a group while others
            // address one listener. That choice is only wording and does not affect the lookup.
            Rows.Add(new GameRow("Tutorial_Lobby_6", "I think we can fill this place faster if we all work together. What do you say?", "Creo que podemos llenar este lugar más rápido si todos trabajamos al mismo tiempo. ¿Qué dicen?", "Nous remplirons cet endroit plus rapidement en travaillant ensemble. D'accord ?", "Acho que esse lugar ficará cheio mais rápido se todos nós trabalharmos juntos. Que tal?", "Думаю, мы быстрее наполним это место, если будем работать все вместе. Что скажете?", "我认为我们合作的话可以更快填满这个地方。你觉得呢？", "如果我們同心協力，就能更快裝滿這個地方。你覺得呢？", "我想如果我們大家一起合作，就可以盡快裝滿這裡。你說呢？", "みんなで協力し合えば、きっと仕事が速いよ。どう思う？", "Ich glaube, gemeinsam können wir diesen Ort schneller füllen. Na, was meinst du?", "Credo che potremmo riempire questo luogo più rapidamente se collaborassimo. Cosa ne dici?", "모두 함께 일하면 더 빨리 여기를 채울 수 있을 것 같아. 어때?", "ฉันว่าเราเติมของใส่บ้านนี้ได้เร็วขึ้นถ้าช่วยกัน หรือเธอว่าไง?", "Saya rasa kita boleh mengisi tempat ini lebih cepat jika kita bekerjasama. Apa kata awak?"));
            // Index 25, rowIds.Tutorial_Lobby_7.
            Rows.Add(new GameRow("Tutorial_Lobby_7", "Woah!!! Interesting! Looks like there's more to you than meets the eye.", "Parece que tienen una historia interesante detrás. No puedo esperar a encontrar más piezas.", "Ouah ! Intéressant ! On dirait que tu es plus utile qu'il n'y paraît.", "UAU!!! Que interessante! Você é mesmo surpreendente!", "Ого! Как интересно! Кажется, мне не сразу удалось оценить тебя по достоинству.", "哇！真有趣！看来你不像表面上看起来那么简单。", "哇！！！有趣！看來有許多比眼前所見還多的東西。", "哇！！真有趣！看來你不是表面上那麼簡單。", "うわぁ!!! おもしろい！ ここには、ぱっと見ただけではわからないようなものが隠れているみたいだね。", "Donnerwetter! Interessant! In dir scheint mehr zu stecken, als man denken würde.", "Wow! Interessante! A quanto pare sei più bravo di quel che sembri.", "와아!!! 신기하다! 보이는 것 말고 뭔가 다른 능력이 더 있는 것 같아.", "ว้าว!!! น่าสนใจ! ดูเหมือนจะมีอะไรมากกว่าที่เธอเห็น", "Wah!!! Menarik! Nampaknya ada lebih daripada yang tersurat di sini."));
            // Index 26, the last tutorial row. The UI rows start at 27.
            Rows.Add(new GameRow("Tutorial_Safe", "I wonder what it has inside, let's find out!", "Me pregunto qué tiene adentro. ¡Vamos a averiguarlo!", "Je me demande ce qu'il y a dedans. Découvrons-le !", "O que será que tem dentro? Vamos descobrir!?", "Интересно, что внутри. Давай выясним!", "我想知道里面都有些什么，一起去看看吧！", "我想知道裡面有什麼，讓我們來看看！", "不知道裡面有什麼，我們去看看！", "中に何があるのか、見てみよう！", "Ich frage mich, was drin ist. Finden wir es heraus!", "Chissà cosa c'è dentro. Scopriamolo!", "안에 뭐가 있을지 궁금해. 알아보자!", "สงสัยจังว่ามีอะไรข้างใน มาดูกัน!", "Apa agaknya yang ada di dalam, ayuh kita lihat!"));
            // Index 27. Here the key is followed by fourteen texts, one per column.
            // GetGenRow("UI_Album_Name") parses to value 27 and returns this row.
            Rows.Add(new GameRow("UI_Album_Name", "Album", "Álbum", "Album", "Álbum", "Альбом", "相册", "相簿", "相冊", "アルバム", "Album", "Album", "사진첩", "อัลบั้ม", "Album"));
            // Index 28. Some columns spell this differently from the English form; each column is
            // independent text.
            Rows.Add(new GameRow("UI_Album_Catalog", "Cat-alog", "Gatálogo", "Chatalogue", "Gatálogo", "КОТ-алог", "目录", "目錄", "貓目錄", "キャタログ", "Katzalog", "Gattalogo", "고양이 목록", "แคท-ตาล็อก", "Kat-alog"));
            // Index 29, rowIds.UI_Album_Inventory.
            Rows.Add(new GameRow("UI_Album_Inventory", "Inventory", "Inventario", "Inventaire", "Inventário", "Инвентарь", "物品栏", "物品欄", "物品列", "所持品", "Inventar", "Inventario", "인벤토리", "คลังเก็บของ", "Inventori"));
            // Index 30. Short labels like this still fill every column, keeping the argument count
            // the same as in the long rows.
            Rows.Add(new GameRow("UI_Album_Shop", "Shop", "Tienda", "Magasin", "Loja", "Магазин", "商店", "商店", "商店", "ショップ", "Laden", "Negozio", "상점", "ร้านค้า", "Kedai"));
            Rows.Add(new GameRow("UI_Album_NewCat", "New Cat", "Gato Nuevo", "Nouveau chat", "Gato novo", "Новый котик", "新猫咪", "新貓", "新貓", "新しいネコ", "Neue Katze", "Nuovo gatto", "새 고양이", "แมวใหม่", "Kucing Baharu"));
            // Index 32. The Japanese and second and third Chinese columns hold the same
            // characters; duplicates across columns are allowed.
            Rows.Add(new GameRow("UI_Album_Settings", "Settings", "Opciones", "Paramètres", "Ajustes", "Настройки", "设置", "設定", "設定", "設定", "Einstellungen", "Impostazioni", "설정", "การตั้งค่า", "Tetapan"));
            Rows.Add(new GameRow("UI_Album_Screenshot", "Screenshot", "Pantallazo", "Capture d'écran", "Cap. de tela", "Скриншот", "屏幕截图", "螢幕截圖", "截圖", "スクリーンショット", "Screenshot", "Screenshot", "스크린샷", "ภาพหน้าจอ", "Tangkapan Skrin"));
            // Index 34, the last UI_Album row. The UI_Rooms rows follow at 35 and 36.
            Rows.Add(new GameRow("UI_Album_MiniGames", "MiniGames", "MiniJuegos", "Mini-jeu", "Minijogos", "Мини-игры", "迷你小游戏", "迷你遊戲", "迷你遊戲", "ミニゲーム", "Minispiele", "Minigiochi", "미니 게임", "มินิเกม", "MiniGames"));
            // Index 35, rowIds.UI_Rooms_Name.
            Rows.Add(new GameRow("UI_Rooms_Name", "Rooms", "Cuartos", "Pièces", "Salas", "Локации", "房间", "房間", "房間", "部屋", "Räume", "Stanze", "방", "ห้องพัก", "Bilik"));
            // Index 36. GetRow(rowIds.UI_Rooms_Go) reads Rows[36] directly, and
            // GetRow("UI_Rooms_Go") reaches the same index through parsing.
            Rows.Add(new GameRow("UI_Rooms_Go", "Go!", "¡Vamos!", "Allez !", "Ir!", "Вперед!", "出发！", "出發！", "開始！", "開始！", "Los!", "Via!", "이동!", "ไป!", "Mula!"));
            // Index 37. The key prefix UI_Catalog differs from the UI_Album_Catalog row at index
            // 28; the two keys are separate rows.
            Rows.Add(new GameRow("UI_Catalog_Name", "Cat Info", "Info del Gato", "Info de chat", "Infos do gato", "Информация о котике", "猫咪信息", "貓咪資訊", "貓咪資訊", "ネコ情報", "Katzeninfo", "Info gatto", "고양이 정보", "ข้อมูลแมว", "Info Kucing"));
            Rows.Add(new GameRow("UI_NewCat_NotNow", "Not now", "No ahora", "Pas maintenant", "Agora não", "Не сейчас", "现在不要", "現在不要", "現在不要", "あとで", "Jetzt nicht", "Non ora", "나중에", "ไม่ใช่ตอนนี้", "Kemudian"));
            Rows.Add(new GameRow("UI_Settings_Volume", "Volume", "Volumen", "Volume", "Volume", "Громкость", "音量", "音量", "音量", "ボリューム", "Lautstärke", "Volume", "볼륨", "ระดับเสียง", "Kelantangan"));
            // Index 40. Keys share prefixes such as UI_Settings_ only by naming. The lookups treat
            // each key as a whole enum name, not as a path.
            Rows.Add(new GameRow("UI_Settings_Languages", "Languages", "Lenguajes", "Langues", "Idiomas", "Язык", "语言", "語言", "語言", "言語", "Sprachen", "Lingue", "언어", "ภาษา", "Bahasa"));
            Rows.Add(new GameRow("UI_Settings_Notifications", "Notifications", "Notificaciones", "Notifications", "Notificações", "Уведомления", "通知", "通知", "通知", "通知", "Meldungen", "Notifiche", "알림 메시지", "การแจ้งเตือน", "Makluman"));
            // Index 42, the last UI_Settings row.
            Rows.Add(new GameRow("UI_Settings_Poop", "Poop", "Popó", "Crotte", "Cocô", "Туалет", "消息", "便便", "便便", "うんち", "Kot", "Escrementi", "응가", "อึ", "Najis"));
            // Index 43, first of four UI_Safe rows at 43 to 46, listed in the same order in
            // rowIds.
            Rows.Add(new GameRow("UI_Safe_Name", "Safe", "Caja Fuerte", "Coffre", "Cofre", "Сейф", "保险柜", "保險箱", "保險箱", "金庫", "Tresor", "Cassaforte", "금고", "ตู้เซฟ", "Peti Simpanan"));
            // Index 44. The Russian column mixes capitals and hyphens inside a word; this is text
            // only.
            Rows.Add(new GameRow("UI_Safe_TextBox", "Enter the purrs", "Escribe los purrs", "Et ça fait rrr", "Comece a ronronar", "Введи теКС-КСт", "输入猫叫密码", "輸入呼嚕聲", "輸入呼嚕嚕", "文字を入力", "Das große Schnurren", "Inserisci le fusa", "비밀번호 입력", "ใส่ข้อความ", "Masukkan purr"));
            Rows.Add(new GameRow("UI_Safe_Button", "Confirm", "Confirmar", "Confirmer", "Confirmar", "Подтвердить", "确认", "確認", "確認", "確定", "Bestätigen", "Conferma", "확인", "ยืนยัน", "Sah"));
            // Index 46, one of the longest rows. Several columns escape their double quotes with
            // \", and the Thai column has a space before one word that the others lack. All of it
            // is kept verbatim.
            Rows.Add(new GameRow("UI_Safe_Text", "Do you know a password to open the safe? There are \"secrets\" hidden in every room. You can also find some through our social media pages.", "¿Te sabes una contraseña para abrir la caja fuerte? Hay \"secretos\" escondidos en cada cuarto. También puedes encontrar algunas en nuestras redes sociales.", "Connais-tu un mot de passe pour ouvrir le coffre ? Il y a des \"secrets\" dans chaque pièce. Tu peux aussi en trouver en lisant nos réseaux sociaux.", "Você sabe a senha para abrir o cofre? Há \"segredos\" escondidos em cada sala. Você também pode encontrar alguns em nossas redes sociais.", "Знаешь пароль для открытия сейфа? В каждой комнате спрятаны «секреты». О некоторых можно узнать на наших страничках в социальных сетях.", "你知道打开保险柜的密码吗？每个房间中都藏有“秘密”。你还可以通过我们的社交媒体页找到一些线索。", "你知道打開保險箱的密碼嗎？每間房都隱藏著「秘密」。你也可以到我們的社群媒體頁面了解更多。", "你知道打開保險箱的密碼嗎？在每一個房間都藏著「秘密」。你還可以到我們的社群媒體頁面了解更多。", "金庫を開けるパスワードを知ってる？ どの部屋にも「秘密」が隠してあるんだ。ゲームの SNS のページでわかるパスワードもあるよ。", "Kennst du ein Passwort, um den Tresor zu öffnen? In jedem Raum sind \"Geheimnisse\" versteckt. Du kannst auch welche über unsere Social-Media-Seiten finden.", "Conosci una password per aprire la cassaforte? In ogni stanza sono nascosti dei \"segreti\". Puoi trovarne alcuni anche nelle pagine dei social media.", "금고 비밀번호를 알고 계세요? 방마다 \"비밀\"이 숨겨져 있어요. 그리고 저희 소셜 미디어 페이지에서도 비밀을 찾을 수 있답니다.", "เธอรู้รหัสผ่านสำหรับเปิดตู้เซฟนี้ไหม? มี \"ความลับ\" ซ่อนอยู่ในทุกห้อง เธอยังสามารถหาข้อมูลผ่านทางหน้า โซเชียลมีเดียของเราได้ด้วย", "Adakah anda tahu kata laluan untuk membuka peti simpanan? Terdapat \"rahsia\" tersembunyi di setiap bilik. Sesetengahnya anda boleh dapati melalui halaman media sosial kami."));
            // Index 47. The English, Spanish and Malay columns are identical, and the second
            // Chinese column repeats the first's characters. Identical texts are stored as given.
            Rows.Add(new GameRow("UI_GemDog_Name", "GemDog", "GemDog", "Chien-gemme", "Joicão", "Песик-самоцветик", "宝石杰", "寶石狗", "宝石杰", "宝石犬", "Edelsteinhund", "CaneGemma", "보석멍멍이", "หมาเพชรพลอย", "GemDog"));
            Rows.Add(new GameRow("UI_GemDog_Reset", "Reset Time", "Tiempo Restante", "Réinit. le temps", "Redefinir o tempo", "Сбросить время", "重置时间", "重設時間", "重設時間", "時間をリセット", "Zurücksetzzeit", "Riavvia tempo", "초기화 시간", "รีเซ็ตเวลา", "Tetap Semula Masa"));
            Rows.Add(new GameRow("UI_GemDog_Open", "Woof woof!", "¡Guau guau!", "Ouaf ouaf !", "Au, au!", "Гав-гав!", "汪汪！", "汪汪！", "汪汪！", "わんわん！", "Wuff wuff!", "Bau bau!", "멍멍!", "โฮ่ง โฮ่ง!", "Wuf wuf!"));
            Rows.Add(new GameRow("UI_GemDog_Close", "Come Back Tomorrow! Woof woof!", "¡Regresa mañana! ¡Guau guau!", "Reviens demain ! Ouaf ouaf !", "Volte amanhã! Au au!", "Возвращайся завтра! Гав-гав!", "明天再来！汪汪！", "明天再來！汪汪！", "明天再來吧！汪汪！", "明日また来て！ わんわん！", "Komm morgen wieder! Wuff wuff!", "Torna domani! Bau bau!", "내일 오세요! 멍멍!", "กลับมาพรุ่งนี้นะ! โฮ่ง โฮ่ง!", "Datang Kembali Esok! Wuf wuf!"));
            // Index 51. The English column ends in a colon and a space, while Spanish and most
            // others end in a colon with no space after it.
            Rows.Add(new GameRow("UI_GemDog_Time", "Daily Reward in: ", "Recompensa Diaria en:", "Récomp. quoti. dans :", "Recompensa diária em:", "Ежедневная награда через:", "每日奖励倒计时：", "每日獎勵倒數計時：", "每日獎勵時間：", "デイリーリワードまで：", "Tägliche Belohnung in:", "Ricompensa giornaliera tra:", "일일 보상까지:", "รางวัลรายวันใน:", "Ganjaran Harian dalam:"));
            // Index 52. UI_GemDog_Day is a separate key from General_Days at index 118, even
            // though the English texts match.
            Rows.Add(new GameRow("UI_GemDog_Day", "Day", "Día", "Jour", "dia", "День", "日", "日", "天", "日", "Tag", "Giorno", "일", "วัน", "Hari"));
            Rows.Add(new GameRow("UI_GemDog_DailyReward", "Daily Reward", "Recompensa Diaria", "Récompense quotidienne", "Recompensa diária", "Ежедневная награда", "每日奖励", "每日獎勵", "每日獎勵", "デイリーリワード", "Tägliche Belohnung", "Ricompensa giornaliera", "일일 보상", "รางวัลรายวัน", "Ganjaran Harian"));
            // Index 54, first of five UI_RateMe rows at 54 to 58.
            Rows.Add(new GameRow("UI_RateMe_Name", "Rate Us!", "¡Califícanos!", "Donne une note !", "Faça uma avaliação!", "Оцени нас!", "为我们评分！", "評價我們！", "為我們評分！", "評価する！", "Bewerte uns!", "Votaci!", "평가하기!", "ให้คะแนนเรา!", "Kadarkan Kami!"));
            // Index 55. The German and Korean columns wrap the title in escaped quotes; the others
            // use no marks or their own brackets.
            Rows.Add(new GameRow("UI_RateMe_Text", "Are you enjoying KleptoCats 2? Rate us!", "¿Estás disfrutando KleptoCats 2? ¡Califícanos!", "KleptoChats 2 te plaît ? Donne une note !", "Está curtindo Gatos Gatunos 2? Avalie!", "Нравятся «Клептокотики 2»? Оцени нас!", "你喜欢玩《小偷猫 2》吗？为我们评分！", "你喜歡《神偷貓咪 2》嗎？請給我們評價！", "你喜歡《小偷貓 2》嗎？為我們評分！", "『どろぼうネコ 2』を楽しく遊んでますか？ 評価してください！", "Gefällt dir \"Klepto-Katzen 2\"? Bewerte uns!", "Ti piace KleptoGatti 2? Votaci!", "\"도둑 고양이 2\"가 재미있나요? 저희를 평가해 주세요!", "สนุกกับ แมว(จอม)ขโมย ไหม? ให้คะแนนเราเลย!", "Adakah anda suka bermain KucingKlepto 2? Kadarkan kami!"));
            Rows.Add(new GameRow("UI_RateMe_Yes", "Yes!", "¡Sí!", "Oui !", "Sim!", "Да!", "是！", "是的！", "是！", "はい！", "Ja!", "Sì!", "예!", "ใช่!", "Ya!"));
            // Index 57. UI_RateMe_No and General_No at 90 share most texts but differ in the
            // second Chinese column. Each is looked up only by its own key.
            Rows.Add(new GameRow("UI_RateMe_No", "No", "No", "Non", "Não", "Нет", "否", "不！", "否", "いいえ", "Nein", "No", "아니요", "ไม่", "Tidak"));
            Rows.Add(new GameRow("UI_RateMe_Later", "Maybe Later", "Después", "Plus tard", "Depois, quem sabe?", "Может быть, позже", "以后再说", "之後再說", "晚點再說", "あとでするかも", "Später", "Più tardi", "나중에", "เอาไว้ทีหลัง", "Mungkin Kemudian"));
            Rows.Add(new GameRow("UI_Confirmation_Name", "Confirmation", "Confirmación", "Confirmation", "Confirmação", "Подтверждение", "确认", "確認", "確認", "確認", "Bestätigung", "Conferma", "확인", "ยืนยัน", "Pengesahan"));
            // Index 60, rowIds.UI_Confirmation_Text_Bell.
            Rows.Add(new GameRow("UI_Confirmation_Text_Bell", "Are you sure you want to use the bell?", "¿Estás seguro que quieres usar la campana?", "Veux-tu vraiment utiliser la cloche ?", "Quer mesmo usar o sino?", "Точно хочешь использовать колокольчик?", "确定要使用这个铃吗？", "確定要使用召喚之鈴？", "確定要使用鈴鐺嗎？", "本当にベルを使う？", "Willst du wirklich die Glocke verwenden?", "Vuoi usare la campanella?", "종을 사용하시겠어요?", "เธอแน่ใจหรือไม่ว่าต้องการใช้กระดิ่ง?", "Anda pasti mahu menggunakan loceng ini?"));
            // Index 61. The English text ends with a trailing space.
            Rows.Add(new GameRow("UI_LeavingApp_Text", "Do you really want to leave? ", "¿En verdad quieres salir del juego?", "Veux-tu vraiment quitter ?", "Quer mesmo sair?", "Точно хочешь выйти?", "确实要离开吗？", "是否確定離開？", "真的要離開嗎？", "本当に終わっちゃう？", "Willst du die App wirklich beenden?", "Vuoi uscire?", "나가시겠어요?", "เธอต้องการออกไปหรือไม่?", "Adakah awak benar-benar ingin pergi?"));
            // Index 62. The English texts of the three Share_Memento rows, 62 to 64, each end with
            // a trailing space.
            Rows.Add(new GameRow("Share_Memento_1", "So interesting! ", "¡Qué interesante!", "C'est si intéressant !", "Que interessante!", "Так интересно!", "太有趣了！", "真有趣！", "太有趣了！", "とってもおもしろい！", "So interessant!", "Interessante!", "정말 흥미롭네!", "น่าสนใจมาก!", "Begitu menarik sekali!"));
            Rows.Add(new GameRow("Share_Memento_2", "I wonder what it means... ", "Me pregunto qué significa...", "Je me demande ce que cela veut dire...", "O que será que isso significa?", "Интересно, что это значит...", "我想知道这是什么意思……", "我想知道這代表什麼……", "不知道這是什麼意思……", "どういう意味だろう...", "Ich frage mich, was es bedeutet ...", "Chissà cosa significa...", "이게 무슨 뜻일까...", "สงสัยจังว่าหมายถึงอะไร...", "Apa agaknya maksudnya..."));
            Rows.Add(new GameRow("Share_Memento_3", "This explains everything! ", "¡Eso lo explica todo!", "Ça explique tout !", "Isso explica tudo!", "Это все объясняет!", "这解释了一切！", "這解釋了一切！", "這就解釋了一切！", "これでよくわかった！", "Das erklärt alles!", "Questo spiega tutto!", "이제 알겠어!", "นี่จะอธิบายทุกอย่าง!", "Ini menjelaskan segala-galanya!"));
            // Index 65, first of three Memento_Finished rows, 65 to 67. These sit between the
            // Share_Memento rows and the Share_Cat rows in rowIds as well.
            Rows.Add(new GameRow("Memento_Finished_1", "Your memento is completed!", "¡Tu recuerdo está completo!", "Ton souvenir est terminé !", "Seu memento está completo!", "Твой пазл готов!", "你的纪念拼图完成了！", "你的紀念圖片已完成！", "你的紀念圖完成了！", "おみやげが全部集まったよ！", "Dein Andenken ist abgeschlossen!", "Il tuo ricordo è completo!", "네 기념품이 완성됐어!", "ของที่ระลึกครบถ้วนแล้ว+", "Memento awak sudah sempurna!"));
            Rows.Add(new GameRow("Memento_Finished_2", "You did it, that was the last piece!", "¡Lo lograste, esa era la última pieza!", "Tu as réussi, c'était le dernier morceau !", "Você conseguiu, essa era a última peça!", "Тебе удалось, это последний кусочек!", "你做到了，这是最后一块拼图！", "你辦到了，那是最後一塊！", "你做到了，這是最後一塊！", "やったね。これが最後の一つだよ！", "Geschafft, das war das letzte Teil!", "Ce l'hai fatta, quello era l'ultimo pezzo!", "해냈어. 이게 마지막 조각이었다고!", "เธอทำได้ นั่นมันชิ้นสุดท้าย!", "Awak berjaya, itulah cebisan terakhir!"));
            Rows.Add(new GameRow("Memento_Finished_3", "Your memento is so interesting!", "¡Tu recuerdo está muy interesante!", "Ton souvenir est très intéressant !", "Seu memento é muito interessante!", "Твой пазл такой интересный!", "你的纪念拼图太有趣了！", "你的紀念圖片真有趣！", "你的紀念圖真是太有趣了！", "キミのおみやげはとってもおもしろいね！", "Dein Andenken ist so interessant!", "Il tuo ricordo è così interessante!", "네 기념품은 정말 흥미롭네!", "ของที่ระลึกของเธอน่าสนใจมาก!", "Memento sangat menarik!"));
            // Index 68. Share_Cat_1 and Notifications_4 at 80 carry the same texts in every
            // column, but they are separate rows: editing one leaves the other unchanged.
            Rows.Add(new GameRow("Share_Cat_1", "Purr, purr, purr, purr!", "¡Purr, purr, purr, purr!", "Rrr, rrr, rrr, rrr !", "Purr, purr, purr, purr!", "Мур-мур-мур!", "呼噜呼噜，呼噜呼噜！", "呼嚕、呼嚕、呼嚕、呼嚕！", "呼嚕呼嚕，呼嚕呼嚕，呼嚕呼嚕！", "ゴロゴロ、ゴロゴロ、ゴロ！", "Schnurr, schnurr, schnurr!", "Ron ron, ron ron!", "가르랑, 가르랑, 가르랑!", "พรือ พรือ พรือ พรือ!", "Purr, purr, purr, purr!"));
            // Index 69. "<3" is plain text inside the literal; no column escapes it. The Japanese
            // column does not include it.
            Rows.Add(new GameRow("Share_Cat_2", "OMG! So cute! <3 <3", "¡Qué lindo! <3 <3", "OUAH ! Trop mignon ! <3 <3", "Ai, ai! Que fofura! <3 <3", "Ах! Как мило! <3 <3", "天啊！太可爱了！<3 <3", "我的天！真可愛！ <3 <3", "我的天啊！好可愛！ <3 <3", "うわー！ すごくカワイイ！", "OMG! So süß! <3 <3", "Oh cielo! Che carino! <3 <3", "어쩜! 너무 귀여워! <3 <3", "อุ๊ต๊ะ น่าฮ้าก! <3 <3", "Ya Tuhan! Comel sekali! <3 <3"));
            Rows.Add(new GameRow("Share_Cat_3", "Check my new cute friend!", "¡Mira mi lindo nuevo amigo!", "Regarde mon nouvel ami trop mimi !", "Veja meu novo amiguinho fofo!", "Посмотри на моего нового милого друга!", "看看我可爱的新朋友！", "看看我新的可愛好友！", "查看我新的可愛朋友！", "キュートな新しい友達をチェックして！", "Sieh dir meinen süßen neuen Freund an!", "Guarda il mio nuovo amico!", "귀여운 내 새 친구를 확인해 봐!", "ดูเพื่อนใหม่ที่น่ารักของฉันสิ!", "Lihatlah teman baru saya yang comel!"));
            Rows.Add(new GameRow("Share_Item_1", "Check this new item I got!", "¡Mira este nuevo objeto!", "Regarde ce nouvel objet que j'ai obtenu !", "Veja esse item novo que consegui!", "Посмотри на мой новый предмет!", "看看我获得的这个新物品！", "看看這個我得到的新物品！", "查看我拿到的新物品！", "新しく買ったアイテムをチェックして！", "Sieh dir diesen neuen Gegenstand an!", "Guarda il mio nuovo oggetto!", "내가 가진 이 새로운 아이템을 확인해 봐!", "ดูไอเท็มใหม่ที่ฉันได้สิ!", "Lihatlah barang baharu yang saya dapat!"));
            // Index 72, rowIds.Share_Item_2.
            Rows.Add(new GameRow("Share_Item_2", "My furry friend brought me this!", "¡Mi amiguito peludo me trajo esto!", "Ma boule de poils m'a rapporté ceci !", "Meu amigo peludinho me trouxe isso!", "Мой пушистый друг принес мне вот это!", "我的猫咪朋友给我拿来了这个！", "我毛茸茸的朋友為我帶來了這個！", "我的毛朋友帶了這個來給我！", "モフモフの子がこれを持ってきてくれたよ！", "Mein pelziger Freund hat mir das hier gebracht!", "Il mio amico peloso mi ha portato questo!", "내 털북숭이 친구가 이걸 가져다줬어!", "เพื่อนขนยาวของฉันเอานี่มาให้!", "Teman berbulu saya membawa saya yang ini!"));
            Rows.Add(new GameRow("Share_Item_3", "Thanks friend for getting me this!", "¡Gracias amiguito por traerme esto!", "Merci de m'avoir apporté ceci !", "Obrigado, amiguinho, por me trazer isso!", "Спасибо за эту находку!", "朋友，感谢你给我拿来了这个！", "感謝朋友給我這個東西！", "朋友謝謝你給我這個！", "これを持ってきてくれてありがとう！", "Danke für das hier, mein Freund!", "Grazie per avermelo portato, amico mio!", "이걸 가져다줘서 고마워!", "ขอบคุณที่เอานี่มาให้ฉัน", "Terima kasih teman kerana membawakan saya yang ini!"));
            // Index 74, Share_Room_1, the only Share_Room key in rowIds.
            Rows.Add(new GameRow("Share_Room_1", "Look at my room progress!", "¡Mira el progreso de mi cuarto!", "Regarde la progression de ma pièce !", "Veja como minha sala evoluiu!", "Посмотри на мою комнату!", "查看我的房间填充进度！", "看看我房間的進度！", "看看我的房間有什麼進展！", "部屋がこんなになったよ！", "Sieh dir meinen Raumfortschritt an!", "Guarda i progressi della stanza!", "내 방의 진행 상황 좀 봐봐!", "ดูความคืบหน้าห้องฉันสิ!", "LIhatlah kemajuan bilik saya!"));
            // Index 75. Most columns begin with a verb and no subject, so the text is the end of a
            // sentence. The singular form here differs from the plural row at 76 only where the
            // language inflects.
            Rows.Add(new GameRow("Notifications_cats_singular", "is back!", "está de vuelta!", "est de retour !", "voltou!", "возвращается!", "回来了！", "貓咪回來了！", "回來了！", "が帰ってきたよ！", "ist zurück!", "è tornato!", "고양이가 돌아왔어요!", "กลับมาแล้ว!", "sudah kembali!"));
            // Index 76. The English text ends in a trailing space. The first and third Chinese
            // columns repeat the singular row's text exactly.
            Rows.Add(new GameRow("Notifications_cats_plural", "are back! ", "están de vuelta!", "sont de retour !", "voltaram!", "возвращаются!", "回来了！", "貓咪們回來了！", "回來了！", "が帰ってきたよ！", "sind zurück!", "sono tornati!", "고양이들이 돌아왔어요!", "กลับมาแล้ว!", "sudah kembali!"));
            // Index 77, first of the numbered Notifications rows, 77 to 81.
            Rows.Add(new GameRow("Notifications_1", "Look what the cat dragged in!", "¡Mira lo que trajo el gato!", "Regarde ce que le chat a apporté !", "Olha o que o gato trouxe dessa vez!", "Посмотри на находку!", "看看猫咪拖进来了什么东西！", "看看貓拖進來的東西！", "看看貓咪拉了什麼進來！", "ネコが持ってきたものを見て！", "Guck, was die Katze reingebracht hat!", "Guarda cos'ha portato il gatto!", "고양이가 가져온 것 좀 보세요!", "มาดูของที่แมวลากเข้ามา!", "Lihatlah apa yang diheret kucing ini!"));
            Rows.Add(new GameRow("Notifications_2", "A new item is here!", "¡Tienes un nuevo objeto!", "Un nouvel objet est disponible !", "Um novo item chegou!", "Новый предмет здесь!", "这有一个新物品！", "這裡有新的物品！", "有一件新物品！", "新しいアイテムだよ！", "Ein neuer Gegenstand ist da!", "C'è un nuovo oggetto!", "새로운 아이템이 있어요!", "ไอเท็มใหม่มาแล้ว!", "Barang baharu sudah tiba!"));
            Rows.Add(new GameRow("Notifications_3", "Your furry friend is back!", "¡Tu amigo peludo está de vuelta!", "Ta boule de poils est de retour !", "Seu amiguinho peludo voltou!", "Твой пушистик вернулся!", "你的猫咪朋友回来了！", "你毛茸茸的好友回來了！", "你的毛朋友回來了！", "モフモフの友達が帰ってきたよ！", "Dein pelziger Freud ist zurück!", "Il tuo amico peloso è tornato!", "털이 보송보송한 친구가 돌아왔어요!", "เพื่อนขนยาวของเธอกลับมาแล้ว!", "Teman berbulu sudah kembali!"));
            // Index 80. Same texts as Share_Cat_1 at index 68, under a different key.
            Rows.Add(new GameRow("Notifications_4", "Purr, purr, purr, purr!", "¡Purr, purr, purr, purr!", "Rrr, rrr, rrr, rrr !", "Purr, purr, purr, purr!", "Мур-мур-мур!", "呼噜呼噜，呼噜呼噜！", "呼嚕、呼嚕、呼嚕、呼嚕！", "呼嚕呼嚕，呼嚕呼嚕，呼嚕呼嚕！", "ゴロゴロ、ゴロゴロ、ゴロ！", "Schnurr, schnurr, schnurr!", "Ron ron, ron ron!", "가르랑, 가르랑, 가르랑!", "พรือ พรือ พรือ พรือ!", "Purr, purr, purr, purr!"));
            // Index 81. Capitals inside words in several columns are text only.
            Rows.Add(new GameRow("Notifications_5", "Come back right this MEOW-ment!", "¡Regresa en este MIAU-mento!", "Reviens tout de suite, miaou !", "Volte já pra cá!", "Вернись сию же МЯУинуту!", "伴着这声猫叫回来了！", "現在「貓」上回來！", "立刻回來貓貓！", "今すぐ帰ってきてほしいにゃーん！", "Komm in diesem MIAUment zurück!", "Torna subito qui!", "야옹거리는 소리가 가득한 이곳으로 돌아오세요!", "กลับมาตรงนี้ในเวลานี้!", "Datang ke sini balik Sekarang juga!"));
            // Index 82. This key starts with Notification_ without the s. Enum.Parse matches names
            // exactly, so "Notifications_GemDog" would fail to parse.
            Rows.Add(new GameRow("Notification_GemDog", "Woof woof! Come and get a free gem!", "¡Guau guau! ¡Ven por tu gema gratis!", "Ouaf ouaf ! Viens récupérer une gemme gratuite !", "Au, au! Venha pegar uma joia grátis!", "Гав-гав! Приходи и получи бесплатный самоцвет!", "汪汪！快来领取免费宝石！", "汪汪！來獲得免費寶石吧！", "汪汪！來拿免費寶石！", "わんわん！ 無料の宝石があるわん！", "Wuff wuff! Hol dir einen Gratis-Edelstein!", "Bau bau! Vieni e ricevi una gemma gratis!", "멍멍! 돌아와서 무료 보석을 받으세요!", "โฮ่ง! โฮ่ง! มารับอัญมณีฟรีสิ!", "Wuf wuf! Datanglah dan dapatkan permata baharu!"));
            // Index 83, first of the General_ rows in this run, 83 to 90.
            Rows.Add(new GameRow("General_Open", "Open", "Abrir", "Ouvrir", "Abrir", "Открыть", "打开", "開啟", "開啟", "開ける", "Öffnen", "Apri", "열기", "เปิด", "Buka"));
            // Index 84. The English and German columns are identical here.
            Rows.Add(new GameRow("General_Free", "FREE", "GRATIS", "GRATUIT", "GRÁTIS", "БЕСПЛАТНО", "免费", "免費", "免費", "無料", "GRATIS", "GRATIS", "무료", "ฟรี", "PERCUMA"));
            // Index 85. Case differs between columns, Ok versus OK; these are separate strings
            // with no normalisation.
            Rows.Add(new GameRow("General_Ok", "Ok", "Ok", "OK", "Ok", "ОК", "确定", "確定", "好", "OK", "OK", "Ok", "확인", "ตกลง", "Ok"));
            Rows.Add(new GameRow("General_Share", "Share", "Compartir", "Partager", "Compartilhar", "Поделиться", "分享", "分享", "分享", "共有", "Teilen", "Condividi", "공유", "แชร์", "Kongsi"));
            Rows.Add(new GameRow("General_Place", "Place", "Colocar", "Placer", "Colocar", "Разместить", "放", "放置", "放置", "配置", "Platzieren", "Posiziona", "놓기", "สถานที่", "Tempat"));
            Rows.Add(new GameRow("General_Cool", "Cool!", "¡Genial!", "Cool !", "Legal!", "Круто!", "真棒！", "酷！", "酷！", "いいね！", "Cool!", "Forte!", "멋져!", "เจ๋ง!", "Hebat!"));
            // Index 89, rowIds.General_Yes.
            Rows.Add(new GameRow("General_Yes", "Yes", "Sí", "Oui", "Sim", "Да", "是", "是", "是", "はい", "Ja", "Sì", "예", "ใช่", "Ya"));
            // Index 90. Compare UI_RateMe_No at 57: similar text, different key and position.
            Rows.Add(new GameRow("General_No", "No", "No", "Non", "Não", "Нет", "否", "否", "否", "いいえ", "Nein", "No", "아니요", "ไม่", "Tidak"));
            // Index 91, first of three Share_Gold rows, 91 to 93.
            Rows.Add(new GameRow("Share_Gold_1", "OMG! That's a lot of money!", "¡Eso es mucho dinero!", "OUAH ! Ça fait beaucoup d'argent !", "UAU! Quanto dinheiro!", "Ого! Это же куча денег!", "天啊！这有一大笔钱！", "我的天！還真多錢！", "我的天！好多錢！", "うわぁ！ お金がたくさん！", "OMG! Das ist eine Menge Geld!", "Oh cielo! Sono un sacco di soldi!", "이럴 수가! 돈이 어마어마하네!", "โอ้พระเจ้า! นั่นเงินมากมายเลยนะ!", "Ya Tuhan! Banyaknya wang!"));
            Rows.Add(new GameRow("Share_Gold_2", "Make it rain, kitty!", "¡Está lloviendo dinero!", "Il y en a pour tout le monde !", "Traga a grana, gatinho!", "Пусть будет дождь из монет, киса!", "下金钱雨，凯蒂！", "可以呼風喚雨囉，貓咪！", "可以呼風喚雨囉，貓咪！", "ニャンコ、雨だよ！", "Lass es regnen, Kätzchen!", "Fai piovere oro, gattino!", "돈을 비처럼 내려줘, 야옹아!", "โปรยเงินเลยน้องเหมียว!", "Turunkan hujan rezeki, anak kucing!"));
            // Index 93. The hyphens are plain text.
            Rows.Add(new GameRow("Share_Gold_3", "Cha-ching!", "¡Ka-ching!", "Chat-ching !", "Ca-ting!", "Звяк!", "当啷！", "咔鏘！", "叮叮！", "じゃらじゃらーん！", "Ka-tsching!", "Din din!", "짜잔!", "ชิ้งๆ!", "Kacing!"));
            // Index 94. MiniGame_1 and MiniGame_2 sit at 94 and 95, while MiniGame_3 is at 117 and
            // MiniGame_4 at 131. The numeric suffix says nothing about position.
            Rows.Add(new GameRow("MiniGame_1", "Catchy Catch", "Atrapaditas", "Chattrapeur", "Pega-pega", "Лови вкусности", "轻松捕鱼", "抓抓樂", "抓抓樂", "キャッチーキャッチ", "Guter Fang", "Prendi al volo", "생선 생선", "เกมอาหารหล่น", "Kejar Tangkap"));
            // Index 95. The English and German columns share the same word.
            Rows.Add(new GameRow("MiniGame_2", "Sneik", "Viborita", "Serrrpent", "Cobrinha", "Охота на закуски", "贪食猫", "貪食貓", "貪食貓", "ヘピ", "Sneik", "Codalunga", "고기 고기", "เกมงู", "Ular"));
            // Index 96, rowIds.General_ComingSoon.
            Rows.Add(new GameRow("General_ComingSoon", "Coming Soon", "Próximamente", "Bientôt", "Em breve", "Скоро", "即将推出", "即將推出", "即將推出", "まもなく登場", "Demnächst", "Prossimamente", "준비 중", "เร็ว ๆ นี้", "Akan Datang"));
            // Index 97. These are single connecting words; the Italian and Portuguese columns hold
            // the same letter.
            Rows.Add(new GameRow("General_And", "and", "y", "et", "e", "и", "和", "還有", "與", "と", "und", "e", "및", "และ", "dan"));
            Rows.Add(new GameRow("General_SpecialDeal", "Special Deal", "Oferta Especial", "Offre spéciale", "Promoção especial", "Особое предложение", "特殊优惠", "特別優惠", "特惠", "特別セール", "Spezialangebot", "Offerta speciale", "특별 혜택", "ข้อเสนอพิเศษ", "Tawaran Istimewa"));
            // Index 99, first of two Secrets_Reply rows at 99 and 100.
            Rows.Add(new GameRow("Secrets_Reply_Repeated", "Secret already unlocked.", "Secreto ya desbloqueado.", "Secret déjà débloqué.", "Segredo já desbloqueado.", "Секрет уже разблокирован.", "秘密已解锁。", "秘密已解鎖。", "秘密已解鎖。", "秘密はもう解除されているよ。", "Geheimnis bereits freigeschaltet.", "Segreto già sbloccato.", "이미 비밀이 밝혀졌어요.", "ความลับที่ปลดล็อกแล้ว", "Rahsia sudah didedahkan."));
            Rows.Add(new GameRow("Secrets_Reply_NoItem", "You need something else.", "Necesitas algo más.", "Il te faut autre chose.", "Você precisa de outra coisa.", "Тебе нужно что-то еще.", "你需要其他一些东西。", "你需要其他的東西。", "你需要別的東西。", "ほかのものが必要だね。", "Du brauchst etwas anderes.", "Ti serve qualcos'altro.", "다른 게 필요해요.", "คุณต้องการอย่างอื่น", "Anda perlukan sesuatu yang lain."));
            // Index 101, rowIds.General_StarterPack.
            Rows.Add(new GameRow("General_StarterPack", "Starter Pack", "Paquete Inicial", "Pack de démarrage", "Pacote Básico", "Комплект новичка", "新手包", "新手包", "新手包", "スターターパック", "Anfängerpaket", "Pacchetto base", "스타터 팩", "ชุดเริ่มต้น", "Pek Pemula"));
            // Index 102. The English and Spanish columns end in a colon and a space; the others
            // end at the colon.
            Rows.Add(new GameRow("General_DealEnds", "Deal ends in: ", "Oferta termina en: ", "Fin de l'offre dans :", "A promoção termina em:", "Предложение заканчивается через:", "优惠结束倒计时：", "優惠倒數計時：", "優惠結束時間：", "セールの終了まで：", "Angebot endet in:", "Termine offerta tra:", "혜택 종료까지:", "ข้อตกลงจะสิ้นสุดใน:", "Tawaran berakhir dalam:"));
            // Index 103, the last General_ row before the CloudSave group.
            Rows.Add(new GameRow("General_Dismiss", "Dismiss", "Cerrar", "Passer", "Fechar", "Отключить", "取消", "關閉", "關閉", "しない", "Abbrechen", "Chiudi", "나가기", "ยกเลิก", "Abaikan"));
            // Index 104, first of twelve CloudSave rows at 104 to 115, in the same order in
            // rowIds.
            Rows.Add(new GameRow("CloudSave_SaveExists", "There is a cloud save of your game, do you want to load it?", "Hay un juego guardado en la nube, ¿quieres usarlo?", "Une sauvegarde du jeu est sur le Cloud, veux-tu la charger ?", "Seu jogo está salvo na nuvem, quer carregá-lo?", "Твоя игра сохранена в облаке. Хочешь загрузить ее?", "你的游戏有云存，要加载它吗？", "你的遊戲有一個雲端儲存，想要載入它嗎？", "你的遊戲有一個雲端儲存進度，要載入嗎？", "ゲームのクラウド保存データがあります。それを読み込みますか？", "Es gibt einen Cloud-Speicherstand deines Spiels, willst du ihn laden?", "C'è un salvataggio della tua partita nel cloud. Vuoi caricarlo?", "게임을 저장한 클라우드가 있어요. 불러오시겠어요?", "มีบันทึกเกมของคุณอยู่บนคลาวด์ ต้องการโหลดหรือไม่?", "Ada simpanan awan untuk permainan anda, anda mahu muatkan?"));
            Rows.Add(new GameRow("CloudSave_Device", "Device", "Dispositivo", "Appareil", "Dispositivo", "Устройство", "设备", "裝置", "裝置", "端末", "Gerät", "Dispositivo", "장치", "อุปกรณ์", "Peranti"));
            // Index 106. The English, French, German and Italian columns are identical.
            Rows.Add(new GameRow("CloudSave_Cloud", "Cloud", "Nube", "Cloud", "Nuvem", "Облако", "云", "雲端", "雲端", "クラウド", "Cloud", "Cloud", "클라우드", "คลาวด์", "Awan"));
            Rows.Add(new GameRow("CloudSave_UseDevice", "Use Device Data", "Usar Información del Dispositivo", "Utiliser les données de l'appareil", "Usar dados do dispositivo", "Использовать данные устройства", "使用设备数据", "使用裝置資料", "使用裝置資料", "端末のデータを使う", "Gerätdaten verwenden", "Usa dati dispositivo", "장치 데이터 사용", "ใช้ข้อมูลบนอุปกรณ์", "Guna Data Peranti"));
            Rows.Add(new GameRow("CloudSave_UseCloud", "Use Cloud Data", "Usar Información de la Nube", "Utiliser les données du Cloud", "Usar dados da nuvem", "Использовать облачные данные", "使用云数据", "使用雲端資料", "使用雲端資料", "クラウドのデータを使う", "Cloud-Daten verwenden", "Usa dati cloud", "클라우드 데이터 사용", "ใช้ข้อมูลบนคลาวด์", "Guna Data Awan"));
            // Index 109. Parentheses are plain characters in the literal.
            Rows.Add(new GameRow("CloudSave_PlayOffline", "Do you want to play offline? (No cloud save)", "¿Quieres jugar desconectado? (Sin guardar en la nube)", "Veux-tu jouer hors-ligne ? (Pas de sauvegarde sur le Cloud)", "Quer jogar off-line? (não será salvo na nuvem)", "Хочешь играть офлайн? (Облачное сохранение недоступно).", "想要脱机玩游戏吗？（无云存）", "是否要離線玩遊戲？（無雲端儲存）", "你要離線玩遊戲嗎？ （無雲端儲存）", "オフラインで遊びますか？（クラウド保存なし）", "Willst du offline spielen? (Keine Cloud-Speicherung)", "Vuoi giocare offline? (Nessun salvataggio nel cloud)", "오프라인으로 플레이하시겠어요? (클라우드 저장 안 됨)", "ต้องการเล่นแบบออฟไลน์หรือไม่? (ไม่บันทึกลงบนคลาวด์)", "Adakah anda ingin main di luar talian? (Tiada simpanan awan)"));
            Rows.Add(new GameRow("CloudSave_Title", "Cloud Save", "Guardado en la Nube", "Sauvegarde du Cloud", "Salvamento na nuvem", "Облачное сохранение", "云存", "雲端儲存", "雲端儲存", "クラウド保存", "Cloud-Speicherung", "Salvataggio nel cloud", "클라우드 저장", "บันทึกคลาวด์", "Simpanan Awan"));
            // Index 111. \n in a C# literal becomes a newline character. The English and Spanish
            // columns put two newlines side by side, while the others put a space between them.
            Rows.Add(new GameRow("CloudSave_Explanation", "If you don't use cloud save there won't be a backup of the game in case your data gets deleted. \n\nDo you want to use the cloud save system?", "Si no utilizas el sistema de guardado en la nube no podrás restaurar la información en caso de que se borre el juego. \n\n¿Quieres usar el sistema de guardado en la nube?", "Si tu n'utilises pas la sauvegarde du Cloud, restaurer des données effacées sera impossible. \n \n Veux-tu utiliser le système de sauvegarde du Cloud ?", "Se você não salvar na nuvem, não terá um backup do jogo caso seus dados sejam perdidos. \n \n Quer usar o sistema de salvamento na nuvem?", "Если не использовать облачное сохранение, у тебя не будет сохраненной версии игры, если твои данные будут удалены.\n \n Использовать систему облачного сохранения?", "如果你不使用云存，万一你的数据被删除就无法备份游戏。\n \n 要使用云存系统吗？", "如果你未使用雲端儲存功能，萬一資料被刪除，遊戲將不會有任何備份。\n \n 是否要使用雲端儲存系統？", "如果不使用雲端儲存，萬一遊戲資料被刪除了就不會有備份。\n \n 你想使用雲端儲存系統嗎？", "クラウド保存を使用しない場合、データが消えたときのバックアップがなくなります。\n \n クラウド保存を使用しますか？", "Wenn du keine Cloud-Speicherung verwendest, sind deine Daten nicht gesichert, falls sie gelöscht werden.\n \n Willst du das Cloud-Speichersystem verwenden?", "Se non usi il salvataggio nel cloud, non avrai il backup della partita nel caso i tuoi dati vengano cancellati. \n \n Vuoi usare il sistema di salvataggio nel cloud?", "클라우드 저장을 사용하지 않으면, 데이터가 삭제될 경우에 게임 백업이 존재하지 않아요. \n \n 클라우드 저장 시스템을 사용하시겠어요?", "ถ้าคุณไม่ได้ใช้ระบบคลาวด์ จะไม่มีการสำรองข้อมูลเกมไว้ในกรณีที่ข้อมูลของคุณถูกลบ\n \n คุณต้องการใช้ระบบบันทึกคลาวด์หรือไม่?", "Jika anda tidak menggunakan simpanan awan, permainan ini tiada sandaran sekiranya data anda dipadamkan. \n \n Anda mahu menggunakan sistem simpanan awan?"));
            Rows.Add(new GameRow("CloudSave_ChangeMind", "If you change your mind you can go to settings and activate the cloud save system.", "Si cambias de opinión siempre puedes activarlo en el menú de ajustes.", "Si tu changes d'avis, tu peux activer le système de sauvegarde du Cloud dans les paramètres.", "Se mudar de ideia, abra as configurações e ative o sistema de salvamento da nuvem.", "Если передумаешь, можешь перейти в настройки и активировать систему облачного сохранения.", "如果你改变主意，可以转到设置，激活云存系统。", "如果你改變主意，可以前往設定並啟用雲端儲存系統。", "如果你改變了主意，可以去設定裡啟用雲端儲存系統。", "クラウド保存を使いたくなったら、設定の画面でクラウド保存を有効にすることができます。", "Falls du es dir anders überlegst, kannst du das Cloud-Speichersystem in den Einstellungen aktivieren.", "Se cambierai idea, potrai andare nelle impostazioni e attivare il sistema di salvataggio nel cloud.", "생각이 바뀌면, 설정으로 가서 클라우드 저장 시스템을 활성화하실 수 있어요.", "หากคุณเปลี่ยนใจ คุณสามารถไปที่การตั้งค่าและเปิดใช้งานระบบบันทึกคลาวด์", "Jika anda mengubah fikiran anda boleh pergi ke tetapan dan mengaktifkan sistem simpanan awan."));
            // Index 113. The English column has no line break, but every other column contains a
            // \n escape.
            Rows.Add(new GameRow("CloudSave_Error", "There was an error trying to connect. Do you want to try again?", "Hubo un error tratando de conectar.\n¿Quieres volver a intentarlo?", "Erreur de connexion, \n veux-tu réessayer ?", "Erro ao tentar conectar. \n Quer tentar de novo?", "Ошибка при попытке соединения.\n Попробовать еще раз?", "尝试连接时发生错误，\n 要再试一次吗？", "連線時發生錯誤，\n 你想再試一次嗎？", "嘗試連線時出現錯誤，\n 你想再試一次嗎？", "接続中にエラーが発生しました。\n もう一度試してみますか？", "Beim Verbinden ist ein Fehler aufgetreten.\n Erneut versuchen?", "Si è verificato un errore durante il tentativo di connessione. \n Vuoi riprovare?", "연결 중 오류가 발생했어요. \n 다시 해보시겠어요?", "เกิดข้อผิดพลาดในการเชื่อมต่อ\n ต้องการลองอีกครั้งหรือไม่?", "Ralat berlaku sewaktu cuba bersambung, \n Anda ingin cuba lagi?"));
            // Index 114. Several columns begin the second line with a space after the \n, which
            // stays in the string.
            Rows.Add(new GameRow("CloudSave_Using", "You are already using the cloud save system. Do you want to keep using it?", "Estás utilizando el sistema de guardado en la nube.\n¿Lo quieres seguirlo usando?", "Tu utilises déjà le système de sauvegarde du Cloud,\n veux-tu continuer à l'utiliser ?", "Você já está usando o sistema de salvamento na nuvem.\n Quer continuar usando ele?", "Ты уже используешь систему облачного сохранения.\n Продолжить ее использовать?", "你已在使用云存系统，\n 要继续使用它吗？", "你已經使用了雲端儲存系統，\n 是否要繼續使用？", "你已經使用了雲端儲存系統，\n 你想繼續使用嗎？", "すでにクラウド保存を使用しています。\n このまま使用を続けますか？", "Du verwendest das Cloud-Speichersystem bereits.\n Weiterhin verwenden?", "Stai già usando il sistema di salvataggio nel cloud.\n Vuoi continuare a usarlo?", "이미 클라우드 저장 시스템을 사용하고 있어요. \n 계속 사용하시겠어요?", "คุณใช้ระบบ CloudSave อยู่แล้ว\n ต้องการใช้งานต่อไปหรือไม่?", "Anda sudah pun menggunakan sistem CloudSave,\n Ingin terus menggunakannya?"));
            // Index 115, the last CloudSave row. The English column breaks the line after the
            // comma, and the Korean column uses two breaks.
            Rows.Add(new GameRow("CloudSave_NotUsing", "We have a new cloud save system,\nDo you want to use it?", "Tenemos un nuevo sistema de guardado en la nube. ¿Quieres usarlo?", "Un nouveau système de sauvegarde du Cloud est disponible,\n veux-tu l'utiliser ?", "Temos um novo sistema de salvamento na nuvem.\n Quer usá-lo?", "У нас есть новая система облачного сохранения.\n Использовать ее?", "我们有一个新云存系统，\n 要使用它吗？", "我們有一個新的雲端儲存系統，\n 你想使用它嗎？", "我們有一個新的雲端儲存系統，\n 你想使用嗎？", "新しいクラウド保存システムが使えます。\n 使用しますか？", "Wir haben ein neues Cloud-Speichersystem.\n Willst du es verwenden?", "Abbiamo un nuovo sistema di salvataggio nel cloud.\n Vuoi usarlo?", "새로운 클라우드 저장 시스템이 있어요. \n \n 이걸 사용하시겠어요?", "เรามีระบบบันทึกคลาวด์ใหม่\n ต้องการใช้หรือไม่?", "Kami ada sistem simpanan awan baharu,\n Anda ingin menggunakannya?"));
            // Index 116. The English, Spanish, French, Portuguese and Italian columns hold the
            // same word.
            Rows.Add(new GameRow("UI_Boutique", "Boutique", "Boutique", "Boutique", "Boutique", "Бутик", "精品", "服飾精品店", "", "ブティック", "Boutique", "Boutique", "부티크", "บูติก", "Butik"));
            // Index 117. MiniGame_3 sits here, after the CloudSave rows, not next to MiniGame_1
            // and MiniGame_2.
            Rows.Add(new GameRow("MiniGame_3", "Fishing", "Pesca", "Pêche", "Pescaria", "Рыбалка", "钓鱼", "釣魚", "", "釣り", "Angeln", "Pesca", "낚시", "การตกปลา", "Memancing"));
            // Index 118. The English text is singular, like UI_GemDog_Day at 52, while the Hours,
            // Seconds and Minutes rows that follow use plurals.
            Rows.Add(new GameRow("General_Days", "Day", "Día", "Jour", "Dia", "дн.", "天", "天", "", "日", "Tag", "Giorno", "일", "วัน", "Hari"));
            // Index 119, rowIds.General_Hours.
            Rows.Add(new GameRow("General_Hours", "hours", "horas", "heures", "horas", "ч.", "小时", "時", "", "時間", "Stunden", "ore", "시간", "ชั่วโมง", "jam"));
            // Index 120. General_Seconds comes before General_Minutes here and in rowIds. Sorting
            // one list alone would break the index match for both keys.
            Rows.Add(new GameRow("General_Seconds", "seconds", "segundos", "secondes", "segundos", "сек.", "秒", "秒", "", "秒", "Sekunden", "secondi", "초", "วินาที", "saat"));
            // Index 121, rowIds.General_Minutes, one place after General_Seconds.
            Rows.Add(new GameRow("General_Minutes", "minutes", "minutos", "minutes", "minutos", "мин.", "分", "分", "", "分", "Minuten", "minuti", "분", "นาที", "minit"));
            // Index 122, first of the four short unit rows, 122 to 125. The Russian column repeats
            // its long form from 118.
            Rows.Add(new GameRow("General_ShortDays", "d", "d", "j", "d", "дн.", "天", "天", "", "日", "T", "g", "일", "วัน", "h"));
            Rows.Add(new GameRow("General_ShortHours", "h", "h", "h", "h", "ч.", "时", "時", "", "時", "h", "h", "시간", "ชม.", "j"));
            Rows.Add(new GameRow("General_ShortMinutes", "m", "m", "m", "m", "мин.", "分", "分", "", "分", "m", "m", "분", "นาที", "m"));
            // Index 125, the last short unit row.
            Rows.Add(new GameRow("General_ShortSeconds", "s", "s", "s", "s", "сек.", "秒", "秒", "", "秒", "s", "s", "초", "วินาที", "s"));
            // Index 126, rowIds.General_Buy.
            Rows.Add(new GameRow("General_Buy", "Buy!", "¡Comprar!", "Acheter !", "Comprar!", "Купить!", "购买！", "購買！", "", "購入！", "Kaufen!", "Compra!", "구매!", "ซื้อ!", "Beli!"));
            // Index 127, rowIds.General_Ready.
            Rows.Add(new GameRow("General_Ready", "Ready!", "¡Listo!", "Prêt !", "Pronto!", "Готово!", "就绪！", "就緒！", "", "準備完了！", "Fertig!", "Pronto!", "준비!", "พร้อม!", "Sedia!"));
            Rows.Add(new GameRow("UI_BoutiqueCatInfo_Name", "Choose your kitty", "Elige tu gatito", "Choisis ton chaton", "Escolha seu gatinho", "Выбирай своего котика", "选择你的小猫咪", "選擇你的小貓", "", "ネコを選択", "Wähle dein Kätzchen aus", "Scegli il tuo gattino", "고양이를 선택하세요", "เลือกเจ้าเหมียวของคุณ", "Pilih kucing anda"));
            // Index 129, rowIds.General_OutOfStock.
            Rows.Add(new GameRow("General_OutOfStock", "Out of Stock", "Agotado", "Rupture de stock", "Esgotado", "Закончилось", "缺货", "缺貨", "", "在庫切れ", "Nicht vorrätig", "Scorte terminate", "품절", "หมดสต๊อก", "Kehabisan Stok"));
            Rows.Add(new GameRow("General_NoStuff", "Oh no! It's empty!", "¡Oh no, está vacío!", "Oh non! C'est vide!", "Ah, não! Não tem nada!", "О нет! Тут пусто!", "哦不！没有了！", "哦，不！它是空的！", "", "困った！空っぽだ！", "Oh nein! Das ist leer!", "Oh no! È vuoto!", "이런! 비었어요!", "ไม่นะ! มันว่างเปล่า!", "Oh tidak! Sudah kosong!"));
            // Index 131. MiniGame_4 is placed here, far from the other MiniGame rows; only rowIds
            // order decides its index.
            Rows.Add(new GameRow("MiniGame_4", "QuackyBox", "QuackyBox", "Boxe Coin-coin", "QuacBoxe", "Уткобокс", "嘎嘎拳击", "嘎嘎拳擊賽", "", "がーがーボックス", "QuackBox", "QuackyBox", "꽥꽥권투", "QuackyBox", "QuackyBox"));
            // Index 132. AR_Explain_1 is here, while AR_Explain_2 to AR_Explain_5 are at 141 to
            // 144. Several columns break the line with \n, but the second Chinese column uses
            // spaces instead.
            Rows.Add(new GameRow("AR_Explain_1", "Move your camera until dots appear.\nThen drag on the screen to place a cat!", "Mueve tu cámara hasta que aparezcan unos puntos. Haz drag en la pantalla para poner al gato.", "Déplace ton appareil jusqu'à ce que des points apparaissent.\n Fais ensuite glisser ton chat sur l'écran pour le placer !", "Mova sua câmera até os pontos aparecerem.\n Então arraste o dedo sobre a tela para colocar um gato!", "Двигай камеру, пока не появятся точки.\n Потом проведи пальцем по экрану, чтобы посадить котика!", "移动视角直到出现圆点。\n 然后拖动屏幕来放置猫咪！", "移動相機直到點出現為止。 然後在螢幕上拖動放一隻貓！", "", "点が見えるまでカメラを動かそう。\n そのあと画面の上でドラッグするとネコが置けるよ！", "Bewege deine Kamera, bis die Punkte auftauchen.\n Ziehe dann auf dem Bildschirm, um eine Katze zu platzieren!", "Muovi la telecamera finché non appaiono dei puntini.\n Poi trascina sullo schermo per posizionare un gatto!", "점이 나타날 때까지 카메라를 움직이세요.\n 그다음 화면에 고양이를 끌어다 놓으세요!", "ส่ายกล้องของคุณจนกว่าจะมีจุดปรากฎขึ้น\n จากนั้นจึงลากไปบนหน้าจอเพื่อวางเจ้าเหมียว!", "Gerakkan kamera anda sehingga titik kelihatan.\n Kemudian seret pada skrin untuk meletakkan kucing!"));
            // Index 133, rowIds.GemDog_Deal_Tip.
            Rows.Add(new GameRow("GemDog_Deal_Tip", "Unlock all three to reveal the image!", "¡Desbloquea los tres para revelar la imagen!", "Débloque les trois pour découvrir l'image !", "Desbloqueie os três para revelar a imagem!", "Разблокируй все три, чтобы открыть картинку!", "解锁全部三个以显示图像！", "解鎖全部三個以顯示圖像！", "", "3つともロック解除すると画像が見える！", "Du musst alle drei freischalten, um das Bild zu enthüllen!", "Sbloccale tutte e tre per rivelare l'immagine!", "세 개를 모두 잠금 해제해서 이미지를 드러내세요!", "ปลดล็อกทั้งสามอันเพื่อดูภาพ!", "Buka kunci ketiga-tiganya untuk menghantar kucing."));
            // Index 134. Capitals inside words are text only.
            Rows.Add(new GameRow("Notifications_ForgotKitty", "MEOWZA! You forgot to send out a kitty.", "¡Oh no! ¡Se te olvidó enviar a tu gato!", "MIII ! Tu as oublié de faire sortir un chaton.", "MIAUDEUS! Você se esqueceu de enviar um gato.", "МЯУЧ! Забыли отправить котика.", "喵叽！你忘了送出一只小猫咪。", "喵喳！你忘了送出一隻小貓。", "", "にゃーにゃ！ニャンコを送り出すのを忘れてるよ。", "MIAUZ! Du hast vergessen, ein Kätzchen loszuschicken.", "ACCIMIAO! Hai dimenticato di inviare un gattino.", "이런! 고양이를 보내는 걸 깜박했네요.", "MEOWZA! คุณลืมส่งเจ้าเหมียวออกไป", "MEOWZA! Anda terlupa menghantar kucing."));
            // Index 135. The 24 inside these strings is display text only; nothing in this file
            // uses it as a time value.
            Rows.Add(new GameRow("Offerwall_Exit", "Complete an offer to earn free gems. It may take up to 24 hours to receive your reward.", "Completa una oferta para ganar gemas gratis. Puede tomar hasta 24 horas para recibir su recompensa.", "Termine une offre pour gagner des gemmes gratuites. Ta récompense peut mettre jusqu'à 24 heures à arriver.", "Complete uma oferta para ganhar joias grátis. O envio da sua recompensa pode demorar até 24 horas.", "Выполни заказ и заработай бесплатные самоцветы. Для получения награды может потребоваться до 24 часов.", "完成一项报价以赢得免费宝石。收到奖励的时间可能会长达 24 小时。", "完成優惠贏得免費寶石。可能需長達 24 小時才能收到獎勵。", "", "オファーをコンプリートすると無料で宝石がもらえます。受け取るまでに最高24時間かかることがあります。", "Schließe ein Angebot ab, um Gratis-Edelsteine zu erhalten. Es könnte bis zu 24 Stunden dauern, bis deine Belohnung ankommt.", "Completa un'offerta per ottenere gemme gratis. Possono volerci fino a 24 ore per ricevere il tuo premio.", "제안에 응해서 무료 보석을 받으세요. 보상 지급에는 최대 24시간이 걸릴 수 있습니다.", "ทำข้อเสนอให้จบเพื่อรับอัญมณีฟรี มันอาจใช้เวลานานถึง 24 ชั่วโมงกว่าจะได้รับรางวัลของคุณ", "Lengkapkan tawaran untuk mendapatkan permata percuma. Ganjaran anda akan diterima dalam masa 24 jam paling lama."));
            // Index 136, rowIds.Offerwall_Success.
            Rows.Add(new GameRow("Offerwall_Success", "Congrats! You completed an offer and are now ready to receive the reward.", "Felicidades! Completó una oferta y ahora está listo para recibir la recompensa.", "Félicitations ! Tu as terminé une offre et tu vas recevoir la récompense.", "Parabéns! Você completou uma oferta e agora está pronto para receber a recompensa.", "Поздравляем! Дело сделано, можно ждать награду.", "恭喜！你完成了一项报价，现在准备好接受奖励。", "恭喜！你完成了一個優惠，現在已經準備好獲得獎勵了。", "", "おめでとう！オファーをコンプリートしました。報酬が受け取れます。", "Glückwunsch! Du hast ein Angebot abgeschlossen und bist jetzt bereit, die Belohnung zu erhalten.", "Complimenti! Hai completato un'offerta e puoi ricevere il premio.", "축하합니다! 제안에 응해서 보상을 받을 자격을 얻었습니다.", "ยินดีด้วย! คุณทำข้อเสนอจบหมดแล้ว และตอนนี้ก็พร้อมที่จะรับรางวัลแล้ว", "Tahniah! Anda telah melengkapkan tawaran dan sekarang sudah bersedia untuk menerima ganjaran."));
            // Index 137. This key has no prefix or underscore, but Enum.Parse matches it like any
            // other name.
            Rows.Add(new GameRow("FreeGemsOffers", "Earn gems by completing offers!", "¡Gana gemas al completar las ofertas!", "Gagne des gemmes en terminant des offres !", "Ganhe joias ao completar ofertas!", "Выполняй заказы, чтобы получать самоцветы!", "通过完成报价赚取宝石！", "完成優惠贏得寶石！", "", "オファーをコンプリートして宝石を獲得！", "Verdiene Edelsteine, indem du Angebote abschließt!", "Ottieni gemme completando le offerte!", "제안에 응해서 보석을 획득하세요!", "รับอัญมณีโดยการทำข้อเสนอให้จบ!", "Dapatkan permata dengan melengkapkan tawaran!"));
            // Index 138, first of three General_Gem rows, 138 to 140. The English, Thai and Malay
            // columns share the same text.
            Rows.Add(new GameRow("General_GemBag", "GemBag", "Bolsa de Gemas", "Sac de gemmes", "Saco de Joias", "Сумка самоцветов", "宝石袋", "寶石袋", "", "宝石バッグ", "EdelsteinTasche", "BorsaGemma", "보석 주머니", "GemBag", "GemBag"));
            Rows.Add(new GameRow("General_GemBox", "GemBox", "Caja de Gemas", "Boîte de gemmes", "Caixa de Joias", "Коробка самоцветов", "宝石盒", "寶石盒", "", "宝石ボックス", "EdelsteinKiste", "ScatolaGemma", "보석 상자", "GemBox", "GemBox"));
            Rows.Add(new GameRow("General_GemChest", "GemChest", "Cofre de Gemas", "Coffre de gemmes", "Baú de Joias", "Сундук самоцветов", "宝石箱", "寶石箱", "", "宝石チェスト", "EdelsteinTruhe", "CassaGemma", "보석 궤짝", "GemChest", "GemChest"));
            // Index 141. AR_Explain_2 continues the AR_Explain group begun at 132, after the rows
            // placed between them.
            Rows.Add(new GameRow("AR_Explain_2", "Make your cat face the camera.", "Voltea al gato hacia la cámara.", "Il faut que ton chat soit face à l'appareil.", "Faça seu gato se voltar para a câmera.", "Поверни котика к камере.", "让你的猫面对相机。", "讓你的貓面對相機。", "", "ネコの顔をカメラに向けよう。", "Lass deine Katze in die Kamera gucken.", "Il tuo gatto deve guardare verso la telecamera.", "고양이가 카메라 쪽을 보도록 구도를 잡으세요.", "หันหน้าเจ้าเหมียวไปที่หน้ากล้อง", "Pastikan kucing anda menghadap kamera."));
            Rows.Add(new GameRow("AR_Explain_3", "Use two fingers to pinch or expand and make your cat smaller or bigger.", "Usa dos dedos para hacer tu gato más grande o pequeño.", "Utilise deux doigts et pince-les ou écarte-les pour changer la taille de ton chat.", "Use dois dedos para comprimir ou expandir e tornar o seu gato menor ou maior.", "Масштабируй картинку двумя пальцами, чтобы сделать котика поменьше или побольше.", "使用两个手指捏合或展开，让你的猫缩小或放大。", "用兩指縮放讓你的貓變得更小或更大。", "", "2本の指を開いたり閉じたりして、ネコを拡大・縮小しよう。", "Durch Auf- und Zuziehen mit zwei Fingern kannst du deine Katze größer oder kleiner machen.", "Usa due dita per restringere o allargare e rendere il tuo gatto più grande o più piccolo.", "두 손가락을 오므리거나 벌리면 고양이를 키우거나 줄일 수 있습니다.", "ให้สองนิ้วในการย่อหรือขยายภาพ เพื่อให้เจ้าเหมียวของคุณเล็กลงหรือใหญ่ขึ้น", "Gunakan dua jari untuk mencubit atau meregang dan jadikan kucing anda kecil atau besar."));
            Rows.Add(new GameRow("AR_Explain_4", "Change your cat!", "Cambia de gato.", "Change ton chat !", "Mude seu gato!", "Меняй своего котика!", "改变你的猫咪！", "變更你的貓！", "", "ネコを変更！", "Verändere deine Katze!", "Cambia il tuo gatto!", "고양이를 변경하세요!", "เปลี่ยนตัวเจ้าเหมียวของคุณ!", "Ubah kucing anda!"));
            // Index 144, rowIds.AR_Explain_5.
            Rows.Add(new GameRow("AR_Explain_5", "Change your cat's pose.", "Cambia al gato de pose. ", "Change la pose de ton chat.", "Mude a pose do seu gato.", "Меняй позу котика.", "改变你的猫的姿势。", "變更你貓的姿勢。", "", "ネコのポーズを変えよう。", "Verändere die Pose deiner Katze.", "Cambia la posa del tuo gatto.", "고양이의 포즈를 바꾸세요.", "เปลี่ยนท่าเจ้าเหมียวของคุณ!", "Ubah gaya kucing anda."));
            // Index 145, first of six Subscription rows, 145 to 150.
            Rows.Add(new GameRow("Subscription_GemDogTitle", "GemDog's Club", "Club de GemDog", "Club du Chien-gemme", "Clube do Joicão", "Клуб Песик-самоцветик", "宝石杰的俱乐部", "寶石狗的俱樂部", "", "宝石犬のクラブ", "Klub des Edelsteinhunds", "Club di CaneGemma", "보석멍멍이의 클럽", "คลับของหมาอัญมณี", "Kelab GemDog"));
            // Index 146. The numbers in these texts are wording only, unrelated to any counter in
            // this file.
            Rows.Add(new GameRow("Subscription_Explanation", "Join the club and get 10 gems when you join and an extra gem every single day from your favorite pup, GemDog!", "¡Únete al club y consigue 10 gemas gratis al momento de hacerlo! Además, obtén una gema extra cada día de tu cachorro favorito, GemDog.", "Rejoins le club et tu obtiendras 10 gemmes ! Sans compter que chaque jour, ton toutou préféré Chien-gemme t'en offrira une supplémentaire !", "Participe do clube e obtenha 10 joias ao entrar e mais uma a cada dia, cortesia do seu catioro favorito: o Joicão!", "Вступай в клуб и получи 10 самоцветов при вступлении и дополнительный самоцвет каждый день от своей любимой Песик-самоцветик!", "加入时可获得 10 颗宝石，并且每天可从你最爱的宝石杰那里额外获得一颗宝石！", "加入俱樂部，加入時可以獲得 10 顆寶石，另外從最喜歡的小狗寶石狗那邊，每天獲得額外的一顆寶石！", "", "クラブに参加するとすぐ、宝石が10個もらえるよ。それに毎日、みんなが大好きな宝石犬から追加の宝石を1個ずつプレゼント！", "Tritt dem Klub bei und hol dir von deinem Lieblingswelpen, dem Edelsteinhund, 10 Edelsteine sofort und täglich einen Edelstein extra!", "Unisciti al club: riceverai 10 gemme sul momento e una gemma extra ogni giorno da parte del tuo cucciolo preferito, CaneGemma!", "클럽에 가입하세요. 가입하면 보석 10개를 드리고, 그 후로 매일 여러분이 좋아하는 보석멍멍이가 추가 보석을 드립니다!", "เข้าร่วมคลับแล้วรับ 10 อัญมณีเมื่อคุณเข้าร่วม แล้วรับอัญมณีพิเศษจากน้องหมาตัวโปรดของคุณ หมาอัญมณี!", "Sertai kelab dan dapatkan 10 permata apabila anda menyertai dan permata tambahan setiap hari daripada anjing kegemaran anda, GemDog!"));
            Rows.Add(new GameRow("Subscription_Button", "Subscribe!", "¡Suscríbete!", "S'abonner !", "Inscreva-se!", "Подпишись!", "订阅！", "訂閱！", "", "登録！", "Registrier dich!", "Abbonati!", "구독!", "สมัครสมาชิก!", "Langgan!"));
            Rows.Add(new GameRow("Subscription_Daily", "Daily", "Diario", "Tous les jours", "Diária", "Каждый день", "每日", "每日", "", "デイリー", "Täglich", "Giornaliera", "매일", "ทุกวัน", "Harian"));
            Rows.Add(new GameRow("Subscription_Bonus", "Bonus Gem", "Gema extra", "Gemme bonus", "Joia Adicional", "Бонусный самоцвет", "宝石奖励", "獎賞寶石", "", "ボーナス宝石", "Bonus-Edelstein", "Gemma bonus", "보너스 보석", "โบนัสอัญมณี", "Permata Bonus"));
            // Index 150. A shorter text under its own key; it shares no storage with the full
            // Subscription_Explanation row at 146.
            Rows.Add(new GameRow("Subscription_Explanation_Shortened", "10 gems when you join and 1 extra gem daily!", "¡10 gemas cuando te unes y una extra diario!", "10 gemmes quand tu t'inscris et 1 gemme supplémentaire chaque jour !", "10 joias ao entrar e 1 joia extra por dia!", "10 самоцветов при подписке + 1 каждый день!", "加入时可获得 10 颗宝石，并且每天可额外获得 1 颗宝石！", "加入時能獲得 10 顆寶石，每天還有額外的 1 顆寶石！", "", "参加したときに宝石10個。さらに毎日1個ずつ追加！", "10 Edelsteine für deinen Beitritt und täglich 1 Edelstein extra!", "10 gemme quando ti unisci più 1 gemma extra ogni giorno!", "가입하면 보석 10개, 그 후로 매일 보석 1개를 드려요!", "รับ 10 อัญมณีเมื่อเข้าร่วมและ 1 อัญมณีพิเศษทุกวัน!", "10 permata apabila anda menyertai dan 1 permata tambahan setiap hari!"));
            // Index 151, the last Add. Rows.Count is 152 once the constructor ends, so 151 is the
            // highest value a declared rowIds member can cast to.
            Rows.Add(new GameRow("General_Gems", "GEMS!", "¡GEMAS!", "GEMMES !", "JOIAS!", "Самоцветов!", "宝石！", "寶石！", "", "宝石！", "EDELSTEINE!", "GEMME", "보석!", "เพชรพลอย!", "PERMATA!"));
        }

        /// <summary>
        /// Lists each key as a string in the same order as the Adds above and rowIds, so
        /// rowNames[i] names Rows[i]. For example, rowNames[23] is "Tutorial_Lobby_5" and
        /// rowNames[151] is "General_Gems". Adding a row means adding its key at the matching
        /// position here.
        /// </summary>
        public string[] rowNames = {
            "Tutorial_Shed_1", "Tutorial_Shed_2", "Tutorial_Shed_3", "Tutorial_Shed_4", "Tutorial_Shed_5", "Tutorial_Shed_6", "Tutorial_Shed_7", "Tutorial_Shed_8", "Tutorial_Shed_9", "Tutorial_Shed_10",
            "Tutorial_Patio_1", "Tutorial_Patio_2", "Tutorial_Patio_3", "Tutorial_Patio_4", "Tutorial_Patio_5", "Tutorial_Patio_6", "Tutorial_Patio_7", "Tutorial_Patio_8", "Tutorial_Patio_9", "Tutorial_Patio_10",
            "Tutorial_Lobby_1", "Tutorial_Lobby_2", "Tutorial_Lobby_3", "Tutorial_Lobby_5", "Tutorial_Lobby_6", "Tutorial_Lobby_7", "Tutorial_Safe",
            "UI_Album_Name", "UI_Album_Catalog", "UI_Album_Inventory", "UI_Album_Shop", "UI_Album_NewCat", "UI_Album_Settings", "UI_Album_Screenshot", "UI_Album_MiniGames",
            "UI_Rooms_Name", "UI_Rooms_Go", "UI_Catalog_Name", "UI_NewCat_NotNow", "UI_Settings_Volume", "UI_Settings_Languages", "UI_Settings_Notifications", "UI_Settings_Poop",
            "UI_Safe_Name", "UI_Safe_TextBox", "UI_Safe_Button", "UI_Safe_Text",
            "UI_GemDog_Name", "UI_GemDog_Reset", "UI_GemDog_Open", "UI_GemDog_Close", "UI_GemDog_Time", "UI_GemDog_Day", "UI_GemDog_DailyReward",
            "UI_RateMe_Name", "UI_RateMe_Text", "UI_RateMe_Yes", "UI_RateMe_No", "UI_RateMe_Later",
            "UI_Confirmation_Name", "UI_Confirmation_Text_Bell", "UI_LeavingApp_Text",
            "Share_Memento_1", "Share_Memento_2", "Share_Memento_3", "Memento_Finished_1", "Memento_Finished_2", "Memento_Finished_3",
            "Share_Cat_1", "Share_Cat_2", "Share_Cat_3", "Share_Item_1", "Share_Item_2", "Share_Item_3", "Share_Room_1",
            "Notifications_cats_singular", "Notifications_cats_plural", "Notifications_1", "Notifications_2", "Notifications_3", "Notifications_4", "Notifications_5", "Notification_GemDog",
            "General_Open", "General_Free", "General_Ok", "General_Share", "General_Place", "General_Cool", "General_Yes", "General_No",
            "Share_Gold_1", "Share_Gold_2", "Share_Gold_3", "MiniGame_1", "MiniGame_2",
            "General_ComingSoon", "General_And", "General_SpecialDeal", "Secrets_Reply_Repeated", "Secrets_Reply_NoItem", "General_StarterPack", "General_DealEnds", "General_Dismiss",
            "CloudSave_SaveExists", "CloudSave_Device", "CloudSave_Cloud", "CloudSave_UseDevice", "CloudSave_UseCloud", "CloudSave_PlayOffline", "CloudSave_Title", "CloudSave_Explanation", "CloudSave_ChangeMind", "CloudSave_Error", "CloudSave_Using", "CloudSave_NotUsing",
            "UI_Boutique", "MiniGame_3", "General_Days", "General_Hours", "General_Seconds", "General_Minutes", "General_ShortDays", "General_ShortHours", "General_ShortMinutes", "General_ShortSeconds",
            "General_Buy", "General_Ready", "UI_BoutiqueCatInfo_Name", "General_OutOfStock", "General_NoStuff", "MiniGame_4", "AR_Explain_1", "GemDog_Deal_Tip", "Notifications_ForgotKitty",
            "Offerwall_Exit", "Offerwall_Success", "FreeGemsOffers", "General_GemBag", "General_GemBox", "General_GemChest",
            "AR_Explain_2", "AR_Explain_3", "AR_Explain_4", "AR_Explain_5",
            "Subscription_GemDogTitle", "Subscription_Explanation", "Subscription_Button", "Subscription_Daily", "Subscription_Bonus", "Subscription_Explanation_Shortened", "General_Gems"
        };

        /// <summary>
        /// Public list filled once by the constructor. Position is a row's identity, because every
        /// lookup casts a rowIds value straight to a list index. Its initializer runs before the
        /// constructor body, so the Adds never find it null. Inserting, removing or reordering
        /// entries later would move rows away from their enum values.
        /// </summary>
        public List<GameRow> Rows = new List<GameRow>();

        #region IGoogle2uDB implementation

        /// <summary>
        /// Resolves a key string through the enum instead of scanning Rows. Enum.Parse turns
        /// "UI_Album_Name" into rowIds.UI_Album_Name, whose value 27 indexes Rows. The row comes
        /// back typed as the IGoogle2uRow interface, which GameRow converts to.
        /// </summary>
        public IGoogle2uRow GetGenRow (string in_RowString)
        {
            // Stays null unless the parse and the index both succeed, so a failure that reaches
            // the catch below returns null.
            IGoogle2uRow rowRef = null;

            try 
            {
                // Enum.Parse is case-sensitive in this form and also accepts a numeric string. "5"
                // therefore yields value 5 and returns Rows[5], the Tutorial_Shed_6 row. A number
                // past 151 parses without error and then fails in the List indexer with
                // ArgumentOutOfRangeException. That exception is an ArgumentException, so it
                // reaches the same catch.
                rowRef = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // Logs an error naming the key and lets the method return null instead of
                // throwing, so callers must test the result. A null key raises
                // ArgumentNullException, also an ArgumentException, so it lands here too. The null
                // then concatenates as empty text at the start of the message.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }

            // Null after a logged failure, otherwise the row at the parsed index.
            return rowRef;
        }

        /// <summary>
        /// Typed overload that skips parsing and uses the enum value directly as the list index.
        /// For example, rowIds.General_Gems (151) returns the last row added. For the same key it
        /// returns the same row as the string overload, since both end at the same Rows index.
        /// </summary>
        public IGoogle2uRow GetGenRow (rowIds in_RowID )
        {
            // Null default that the method returns if the catch below runs.
            IGoogle2uRow rowRef = null;

            try 
            {
                // For any declared rowIds member the index is 0 to 151, inside the 152 rows the
                // constructor adds. This line therefore finds a row as long as Rows still holds
                // them in their original order.
                rowRef = Rows[(int)(in_RowID)];
            }
            catch (System.Collections.Generic.KeyNotFoundException exception)
            {
                // Logs the id and the exception's message at error level, leaving the result null.
                Debug.LogError(in_RowID + " not found: " + exception.Message);
            }

            // Returns the row through the interface type; callers that need the concrete GameRow
            // type use GetRow.
            return rowRef;
        }

        /// <summary>
        /// Same lookup as the rowIds overload of GetGenRow, but typed as GameRow so callers get the
        /// concrete row without a cast. For example, GetRow(rowIds.UI_Rooms_Go) reads Rows[36].
        /// </summary>
        public GameRow GetRow (rowIds in_RowID )
        {
            // Null default that the method returns if the catch below runs.
            GameRow rowRef = null;

            try 
            {
                // The cast turns the enum member into its declaration position; Tutorial_Lobby_5,
                // for example, becomes 23 because there is no Lobby_4 member before it.
                rowRef = Rows[(int)(in_RowID)];
            }
            catch (System.Collections.Generic.KeyNotFoundException exception)
            {
                // Logs the id and the exception's message at error level, leaving the result null.
                Debug.LogError(in_RowID + " not found: " + exception.Message);
            }

            // The row at the enum's position, typed as GameRow.
            return rowRef;
        }

        /// <summary>
        /// String lookup typed as GameRow. Unlike GetGenRow(string), a key that fails to parse is
        /// logged only as a warning, though the null result is the same.
        /// </summary>
        public GameRow GetRow (string in_RowString )
        {
            // Null default for any lookup that ends in the catch.
            GameRow rowRef = null;

            try 
            {
                // Key matching is exact, so "ui_rooms_go" fails while "UI_Rooms_Go" returns
                // Rows[36]. A numeric string is accepted the same way as in GetGenRow, and an
                // index past 151 also ends in the catch.
                rowRef = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // Warning level here, against error level in the matching GetGenRow overload. A
                // null key, via ArgumentNullException, also lands here.
                Debug.LogWarning(in_RowString + " is not a member of the rowIds enumeration.");
            }

            // Null after a logged failure, otherwise the parsed row typed as GameRow.
            return rowRef;
        }

        #endregion

        /// <summary>
        /// Declares one member per row in Add order with no explicit values, so each member's value
        /// is its position. Tutorial_Shed_1 is 0, Tutorial_Lobby_5 is 23 and General_Gems is 151.
        /// Its names are also the key strings the string lookups parse, so renaming a member
        /// changes the key callers must pass.
        /// </summary>
        public enum rowIds {
         /// <summary>
         /// First member, implicitly 0. Each later line puts its comma before the name, so a new
         /// member goes in as a ", Name" line at the same position as its row in the constructor
         /// and in rowNames.
         /// </summary>
         Tutorial_Shed_1
         ,        Tutorial_Shed_2
         ,        Tutorial_Shed_3
         ,        Tutorial_Shed_4
         ,        Tutorial_Shed_5
         ,        Tutorial_Shed_6
         ,        Tutorial_Shed_7
         ,        Tutorial_Shed_8
         ,        Tutorial_Shed_9
         ,        Tutorial_Shed_10
         ,        Tutorial_Patio_1
         ,        Tutorial_Patio_2
         ,        Tutorial_Patio_3
         ,        Tutorial_Patio_4
         ,        Tutorial_Patio_5
         ,        Tutorial_Patio_6
         ,        Tutorial_Patio_7
         ,        Tutorial_Patio_8
         ,        Tutorial_Patio_9
         ,        Tutorial_Patio_10
         ,        Tutorial_Lobby_1
         ,        Tutorial_Lobby_2
         ,        Tutorial_Lobby_3
         ,        Tutorial_Lobby_5
         ,        Tutorial_Lobby_6
         ,        Tutorial_Lobby_7
         ,        Tutorial_Safe
         ,        UI_Album_Name
         ,        UI_Album_Catalog
         ,        UI_Album_Inventory
         ,        UI_Album_Shop
         ,        UI_Album_NewCat
         ,        UI_Album_Settings
         ,        UI_Album_Screenshot
         ,        UI_Album_MiniGames
         ,        UI_Rooms_Name
         ,        UI_Rooms_Go
         ,        UI_Catalog_Name
         ,        UI_NewCat_NotNow
         ,        UI_Settings_Volume
         ,        UI_Settings_Languages
         ,        UI_Settings_Notifications
         ,        UI_Settings_Poop
         ,        UI_Safe_Name
         ,        UI_Safe_TextBox
         ,        UI_Safe_Button
         ,        UI_Safe_Text
         ,        UI_GemDog_Name
         ,        UI_GemDog_Reset
         ,        UI_GemDog_Open
         ,        UI_GemDog_Close
         ,        UI_GemDog_Time
         ,        UI_GemDog_Day
         ,        UI_GemDog_DailyReward
         ,        UI_RateMe_Name
         ,        UI_RateMe_Text
         ,        UI_RateMe_Yes
         ,        UI_RateMe_No
         ,        UI_RateMe_Later
         ,        UI_Confirmation_Name
         ,        UI_Confirmation_Text_Bell
         ,        UI_LeavingApp_Text
         ,        Share_Memento_1
         ,        Share_Memento_2
         ,        Share_Memento_3
         ,        Memento_Finished_1
         ,        Memento_Finished_2
         ,        Memento_Finished_3
         ,        Share_Cat_1
         ,        Share_Cat_2
         ,        Share_Cat_3
         ,        Share_Item_1
         ,        Share_Item_2
         ,        Share_Item_3
         ,        Share_Room_1
         ,        Notifications_cats_singular
         ,        Notifications_cats_plural
         ,        Notifications_1
         ,        Notifications_2
         ,        Notifications_3
         ,        Notifications_4
         ,        Notifications_5
         ,        Notification_GemDog
         ,        General_Open
         ,        General_Free
         ,        General_Ok
         ,        General_Share
         ,        General_Place
         ,        General_Cool
         ,        General_Yes
         ,        General_No
         ,        Share_Gold_1
         ,        Share_Gold_2
         ,        Share_Gold_3
         ,        MiniGame_1
         ,        MiniGame_2
         ,        General_ComingSoon
         ,        General_And
         ,        General_SpecialDeal
         ,        Secrets_Reply_Repeated
         ,        Secrets_Reply_NoItem
         ,        General_StarterPack
         ,        General_DealEnds
         ,        General_Dismiss
         ,        CloudSave_SaveExists
         ,        CloudSave_Device
         ,        CloudSave_Cloud
         ,        CloudSave_UseDevice
         ,        CloudSave_UseCloud
         ,        CloudSave_PlayOffline
         ,        CloudSave_Title
         ,        CloudSave_Explanation
         ,        CloudSave_ChangeMind
         ,        CloudSave_Error
         ,        CloudSave_Using
         ,        CloudSave_NotUsing
         ,        UI_Boutique
         ,        MiniGame_3
         ,        General_Days
         ,        General_Hours
         ,        General_Seconds
         ,        General_Minutes
         ,        General_ShortDays
         ,        General_ShortHours
         ,        General_ShortMinutes
         ,        General_ShortSeconds
         ,        General_Buy
         ,        General_Ready
         ,        UI_BoutiqueCatInfo_Name
         ,        General_OutOfStock
         ,        General_NoStuff
         ,        MiniGame_4
         ,        AR_Explain_1
         ,        GemDog_Deal_Tip
         ,        Notifications_ForgotKitty
         ,        Offerwall_Exit
         ,        Offerwall_Success
         ,        FreeGemsOffers
         ,        General_GemBag
         ,        General_GemBox
         ,        General_GemChest
         ,        AR_Explain_2
         ,        AR_Explain_3
         ,        AR_Explain_4
         ,        AR_Explain_5
         ,        Subscription_GemDogTitle
         ,        Subscription_Explanation
         ,        Subscription_Button
         ,        Subscription_Daily
         ,        Subscription_Bonus
         ,        Subscription_Explanation_Shortened
         ,        General_Gems
        };
   }
}
