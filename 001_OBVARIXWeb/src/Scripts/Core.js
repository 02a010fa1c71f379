// Core: pequena biblioteca de apoio aos scripts das páginas (eventos e classes CSS).
// Usada pelo script que PermanenciaAeronaves.aspx.cs registra (Core.start, addEventListener,
// preventDefault, addClass, removeClass).
var Core = {
    // Executa o init do objeto quando a página termina de carregar.
    start: function (obj) {
        Core.addEventListener(window, 'load', function () { obj.init(); });
    },

    addEventListener: function (elemento, tipo, funcao) {
        if (elemento.addEventListener) {
            elemento.addEventListener(tipo, function (e) { return funcao.call(elemento, e); }, false);
        } else {
            elemento.attachEvent('on' + tipo, function () { return funcao.call(elemento, window.event); });
        }
    },

    preventDefault: function (evento) {
        if (evento.preventDefault) {
            evento.preventDefault();
        } else {
            evento.returnValue = false;
        }
    },

    hasClass: function (elemento, classe) {
        return (' ' + elemento.className + ' ').indexOf(' ' + classe + ' ') > -1;
    },

    addClass: function (elemento, classe) {
        if (!Core.hasClass(elemento, classe)) {
            elemento.className = (elemento.className ? elemento.className + ' ' : '') + classe;
        }
    },

    removeClass: function (elemento, classe) {
        elemento.className = (' ' + elemento.className + ' ').replace(' ' + classe + ' ', ' ').replace(/^\s+|\s+$/g, '');
    }
};
