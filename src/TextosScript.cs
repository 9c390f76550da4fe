/*
 * Holds the question and comment texts the scripts read, one block of three fields per language.
 * Each block has the same three question codes and the same percentages, so only the wording
 * changes between languages.
 */
using UnityEngine;

/// <summary>
/// Bundled offline questions in each language, and the server's replies once ConectandoPHPScript
/// has them. Offline, XXdatosPreguntas1 is "codigo+pregunta1+porcentaje1;...", XXdatosPreguntas2 is
/// "codigo+pregunta2+porcentaje2;..." and XXdatosComentarios is "nick-texto+nick-texto+...;...",
/// five comments per question, in the same order as the questions. The fields with no prefix are
/// Spanish.
/// </summary>
public class TextosScript : ScriptableObject {
	//respuestas del servidor
	public string datosPreguntas;
	/// <summary>
	/// Holds the cargarpreguntasusuarios reply: records of codigo+pregunta1+pregunta2, each ended
	/// by '*', as DesbloqueoDeCalificar writes "1+a+b*2+a+b*". The field above holds the conectar
	/// reply, records of codigo+pregunta1+pregunta2+votos1+votos2 each ended by ';'.
	/// </summary>
	public string preguntasUsuarios;

	//español
	public string datosPreguntas1 = "1+Poder volar+37;2+Vivir en la playa+55;3+Leer el libro+48";
	/// <summary>
	/// Each percentage here is 100 minus the one with the same code in datosPreguntas1: 37 and 63,
	/// 55 and 45, 48 and 52.
	/// </summary>
	public string datosPreguntas2 = "1+Ser invisible+63;2+Vivir en la montaña+45;3+Ver la película+52";
	/// <summary>
	/// Five comments per question, with the ';' groups in question order, so the first group
	/// belongs to code 1. The nick comes before the '-' and the text after it.
	/// </summary>
	public string datosComentarios = "Ana-Volar sobre el mar+Luis-Invisible en el cine gratis+Marta-Volar sin duda+Pepe-Con alas llego antes+Sofi-Nadie me veria nunca;"
		+ "Carlos-La arena es lo mejor+Lucia-Prefiero la nieve+Javi-Surf todo el dia+Elena-Aire puro en la montaña+Raul-Playa y sol;"
		+ "Nerea-El libro siempre gana+Diego-La pelicula es mas corta+Paula-Leo cada noche+Hugo-Palomitas por favor+Irene-Me imagino todo";

	//inglés
	public string ENdatosPreguntas1 = "1+Be able to fly+37;2+Live by the beach+55;3+Read the book+48";
	/// <summary>
	/// Same codes and percentages as Spanish. Tests started with culture en-US expect these texts,
	/// such as "Be able to fly", on screen.
	/// </summary>
	public string ENdatosPreguntas2 = "1+Be invisible+63;2+Live in the mountains+45;3+Watch the movie+52";
	/// <summary>
	/// ComentariosOffline rebuilds each shown comment as nick + "-" + text and looks it up in this
	/// question's group. Entries must keep exactly this form, or that test fails.
	/// </summary>
	public string ENdatosComentarios = "Anna-Flying over the sea+Luke-Invisible at the cinema for free+Mary-Flying for sure+Pete-With wings I am never late+Sophie-Nobody would ever see me;"
		+ "Carl-Sand is the best+Lucy-I like snow more+Jay-Surfing all day+Ellen-Fresh air up there+Ray-Beach and sun;"
		+ "Nora-The book always wins+Dan-The movie is shorter+Paula-I read every night+Hugh-Popcorn please+Irene-I picture everything";

	//portugués
	public string PTdatosPreguntas1 = "1+Poder voar+37;2+Morar na praia+55;3+Ler o livro+48";
	/// <summary>
	/// Same codes and percentages as the Spanish block.
	/// </summary>
	public string PTdatosPreguntas2 = "1+Ser invisível+63;2+Morar nas montanhas+45;3+Ver o filme+52";
	/// <summary>
	/// Five comments per question, in the same order as the questions.
	/// </summary>
	public string PTdatosComentarios = "Ana-Voar sobre o mar+Lucas-Invisível no cinema de graça+Marta-Voar com certeza+Pedro-Com asas nunca me atraso+Sofia-Ninguém me veria;"
		+ "Carlos-A areia é o melhor+Luana-Prefiro a neve+Joao-Surf o dia todo+Elena-Ar puro na montanha+Rui-Praia e sol;"
		+ "Nara-O livro sempre ganha+Diogo-O filme é mais curto+Paula-Leio toda noite+Hugo-Pipoca por favor+Iris-Imagino tudo";

	//francés
	public string FRdatosPreguntas1 = "1+Pouvoir voler+37;2+Vivre à la plage+55;3+Lire le livre+48";
	/// <summary>
	/// Same codes and percentages as the Spanish block.
	/// </summary>
	public string FRdatosPreguntas2 = "1+Être invisible+63;2+Vivre à la montagne+45;3+Voir le film+52";
	/// <summary>
	/// Five nick-texto entries per question, in question order.
	/// </summary>
	public string FRdatosComentarios = "Anne-Voler au dessus de la mer+Luc-Invisible au cinéma gratuit+Marie-Voler bien sûr+Pierre-Avec des ailes jamais en retard+Sophie-Personne ne me verrait;"
		+ "Charles-Le sable avant tout+Lucie-Je préfère la neige+Jules-Surfer toute la journée+Elise-Air pur en montagne+Remi-Plage et soleil;"
		+ "Nina-Le livre gagne toujours+Denis-Le film est plus court+Pauline-Je lis chaque soir+Hugo-Du popcorn svp+Ines-J imagine tout";

	//italiano
	public string ITdatosPreguntas1 = "1+Poter volare+37;2+Vivere al mare+55;3+Leggere il libro+48";
	/// <summary>
	/// Same codes and percentages as the Spanish block.
	/// </summary>
	public string ITdatosPreguntas2 = "1+Essere invisibile+63;2+Vivere in montagna+45;3+Vedere il film+52";
	/// <summary>
	/// Five comments per question, grouped by ';' in question order.
	/// </summary>
	public string ITdatosComentarios = "Anna-Volare sopra il mare+Luca-Invisibile al cinema gratis+Maria-Volare di sicuro+Piero-Con le ali mai in ritardo+Sofia-Nessuno mi vedrebbe;"
		+ "Carlo-La sabbia è il meglio+Lucia-Preferisco la neve+Gianni-Surf tutto il giorno+Elena-Aria pura in montagna+Rino-Mare e sole;"
		+ "Nora-Il libro vince sempre+Dario-Il film è più corto+Paola-Leggo ogni sera+Ugo-Popcorn per favore+Irene-Immagino tutto";

	//ruso
	public string RUdatosPreguntas1 = "1+Уметь летать+37;2+Жить у моря+55;3+Прочитать книгу+48";
	/// <summary>
	/// Same codes and percentages as the Spanish block.
	/// </summary>
	public string RUdatosPreguntas2 = "1+Быть невидимым+63;2+Жить в горах+45;3+Посмотреть фильм+52";
	/// <summary>
	/// Five comments per question, in question order.
	/// </summary>
	public string RUdatosComentarios = "Анна-Летать над морем+Лука-Невидимым в кино бесплатно+Мария-Конечно летать+Пётр-С крыльями не опаздываю+Софья-Никто меня не увидит;"
		+ "Карл-Песок лучше всего+Люся-Мне больше нравится снег+Женя-Серфинг весь день+Елена-Чистый горный воздух+Рома-Море и солнце;"
		+ "Нина-Книга всегда лучше+Денис-Фильм короче+Поля-Читаю каждый вечер+Гоша-Попкорн пожалуйста+Ира-Я всё представляю";
}
